/*
 * Runs the game scene. Walls are numbered 1 to 14, and a single panel slides so that the current
 * wall is visible. The navigation handlers change wallNo through fixed switch tables, then call
 * DisplayWall and ClearButtons to redraw. Item flags decide which tap handlers succeed and which
 * pickup buttons and icons are shown. A four-digit code is entered on wall 14 and checked on wall
 * 13. iMode is shared by every tap handler as a normal or close-up toggle, and DisplayWall resets
 * it. Start reads TitleManager.startMode to decide whether to restore item flags from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// i-mobile広告挿入用
using UnityEngine.EventSystems;

public class GameManager : MonoBehaviour
{
    // constant
	public const int WALL_01 = 1;
	public const int WALL_02 = 2;
	public const int WALL_03 = 3;
	public const int WALL_04 = 4;
	public const int WALL_05 = 5;
	public const int WALL_06 = 6;
	public const int WALL_07 = 7;
	public const int WALL_08 = 8;
	public const int WALL_09 = 9;
	public const int WALL_10 = 10;
	public const int WALL_11 = 11;
	public const int WALL_12 = 12;
	public const int WALL_13 = 13;
	public const int WALL_14 = 14;
	public const int MAX_WALL = 14;
	
	/// <summary>
	/// The current wall. It changes only through PushButtonWall's range check or the switch tables,
	/// so it stays within 1 to 14.
	/// </summary>
	private int wallNo = WALL_02; // 表示する壁

    /// <summary>
    /// Parent of every wall image. The walls are shown by moving this panel, not by swapping
    /// images.
    /// </summary>
    public GameObject panelWalls;
    public GameObject imageWall02;
    public GameObject imageWall06;
    public GameObject imageWall07;
    public GameObject imageWall09;
    public GameObject imageWall11;
    public GameObject imageWall12;
    public GameObject imageWall13;
    public GameObject imageWall14;

    public GameObject imagePicture;
	public GameObject buttonLeft;
	public GameObject buttonRight;
	public GameObject buttonBack;
	public GameObject buttonMessage;
    public GameObject textMessage;
    public GameObject buttonPicture;

    /// <summary>
    /// 1 means the normal view, 2 means a close-up sprite or an opened state. The tap handlers
    /// toggle it and DisplayWall always sets it back to 1.
    /// </summary>
    public int iMode = 1;

    public Sprite back02_1;
    public Sprite back02_2;
    public Sprite back02_3;
    public Sprite back06_1;
    public Sprite back06_2;
    public Sprite back07_1;
    public Sprite back07_2;
    public Sprite back09_1;
    public Sprite back09_2;
    public Sprite back11_1;
    public Sprite back11_2;
    public Sprite back12_1;
    public Sprite back12_2;
    public Sprite back13_1;
    public Sprite back13_2;
    public Sprite back14;

	/// <summary>
	/// These are the four code display slots on wall 14. imageDigit is indexed 0 to 9 for digits
	/// and DIGIT_BLANK (10) for an empty slot, so it needs at least 11 sprites.
	/// </summary>
	public GameObject[] imageBackDigit;
	public Sprite imgTagDigit;
	public Sprite[] imageDigit;

    /// <summary>
    /// The number of digits entered so far, from 0 to DIGIT_MAX. It is also the index of the next
    /// slot to fill.
    /// </summary>
    public int digit_count = 0;
    /// <summary>
    /// Compared element by element with digit in checkDigit, so it needs at least DIGIT_MAX
    /// entries. The memo text in PushButtonUseMemo states the same numbers separately, so change
    /// both together.
    /// </summary>
    public int[] digit_correct = {1, 1, 4, 7};
    /// <summary>
    /// Each slot holds 0 to 9, or DIGIT_NONE when empty. An empty slot never matches a correct
    /// digit.
    /// </summary>
    public int[] digit = new int[DIGIT_MAX];

    public const int DIGIT_MAX = 4;
    public const int DIGIT_NONE = -1;
    public const int DIGIT_BLANK = 10; // 空白の画像
    public const int DIGIT_CLEAR = 11; // C ボタン
    /// <summary>
    /// PushDigitButton receives 11 and 12 as the non-digit buttons. The value 10 is only used as an
    /// image index.
    /// </summary>
    public const int DIGIT_ENTER = 12; // E ボタン
	
	// 開始モード（1:はじめから 2:続きから）
	public int iStartMode;

	// アイテムを持っているか
	public bool doesCardHave;
	public bool doesBagHave;
	public bool doesPaperBagHave;
	public bool doesMemoHave;
	public bool doesCoinHave;
	public bool doesKeyHave;
	public bool doesGoldKeyHave;
	
    //アイテムオブジェクト
	public GameObject imageCardIcon;
    public GameObject imageBagIcon;
    public GameObject imagePaperBagIcon;
    public GameObject imageMemoIcon;
    public GameObject imageCoinIcon;
    public GameObject imageKeyIcon;
    public GameObject imageGoldKeyIcon;
	
	//アイテム選択ボタン
	public GameObject buttonCard;
	public GameObject buttonBag;
	public GameObject buttonPaperBag;
	public GameObject buttonMemo;
	public GameObject buttonCoin;
	public GameObject buttonKey;
	public GameObject buttonGoldKey;
	
    // Use this for initialization
    void Start()
    {
		// Every item flag and icon is cleared first. A continued game then overwrites the flags
		// from PlayerPrefs below.
		wallNo = WALL_02;
		
		// ICカードを持っているか？
		doesCardHave = false;
		doesBagHave = false;
		doesPaperBagHave = false;
		doesMemoHave = false;
		doesCoinHave = false;
		doesKeyHave = false;
		doesGoldKeyHave = false;
		imageCardIcon.SetActive(false);
		imageBagIcon.SetActive(false);
		imagePaperBagIcon.SetActive(false);
		imageMemoIcon.SetActive(false);
		imageCoinIcon.SetActive(false);
		imageKeyIcon.SetActive(false);
		imageGoldKeyIcon.SetActive(false);

        buttonPicture.SetActive(false);
        buttonMessage.SetActive(false);
		
		// 挙動はtitleを経由したか？
		iStartMode = TitleManager.startMode;
		
		// 数字表示用配列初期化
		for( int i=0; i<DIGIT_MAX; i++ ) {
			digit[i] = DIGIT_NONE;
		}
		
		// はじめから
		if( iStartMode == 1 ) {
		}
		// 続きから
		else if( iStartMode == 2 ) {
			// LoadPrefs changes only the flags. The icons and buttons catch up when ClearButtons
			// runs at the end of Start.
			LoadPrefs();
		}
		
		// The order matters here. DisplayWall places the panel on wall 2 and resets the close-up
		// sprites, and then ClearButtons shows the icons and buttons that match the flags,
		// including any loaded ones.
		iMode = 1;
		DisplayWall();
		ClearButtons();

	}
	
	/// <summary>
	/// Closes both overlays. DisplayMessage and DisplayPicture open them.
	/// </summary>
	public void PushButtonMessage() {
		buttonPicture.SetActive(false);
		buttonMessage.SetActive(false);
	}
	
	public void PushButtonPicture() {
		buttonPicture.SetActive(false);
		buttonMessage.SetActive(false);
	}
	
	// Update is called once per frame
	void Update()
    {
        // Applied every frame, so the bottom banner created in the title scene stays hidden
        // throughout play.
        IMobileSdkAdsUnityPlugin.setVisibility( TitleManager.adUnderBannerViewId, false );
    }
	
	// 壁のボタンを押した（画面背景の右上にあるボタン）アイテム画像など
	public void PushButtonWall(int iWallNo)
    {
		// A number outside the range leaves wallNo unchanged, but the current wall is still
		// redrawn.
		if( WALL_01 <= iWallNo && iWallNo <= MAX_WALL ) {
			wallNo = iWallNo;
		}
        DisplayWall();
		ClearButtons();
	}
	
	// 右ボタンを押した
	public void PushButtonRight()
    {
        // Walls 8 → 10 → 12 → 9 → 8 form a loop of four, and 4 → 3 → 2 form a separate chain.
        // Walls not listed stay where they are.
        switch (wallNo)
        {
            case WALL_03:
                wallNo = WALL_02;
                break;
            case WALL_04:
                wallNo = WALL_03;
                break;
            case WALL_08:
                wallNo = WALL_10;
                break;
            case WALL_09:
                wallNo = WALL_08;
                break;
            case WALL_10:
                wallNo = WALL_12;
                break;
            case WALL_12:
                wallNo = WALL_09;
                break;
        }
        Debug.Log("右ボタンが押された");
        Debug.Log("wallNo:" + wallNo );
        DisplayWall();
		ClearButtons();
	}
	
	// 左ボタンを押した
	public void PushButtonLeft()
    {
        // This reverses the right-button tables: 8 → 9 → 12 → 10 → 8 and 2 → 3 → 4. Wall 11 is
        // listed but does not move.
        switch (wallNo)
        {
            case WALL_08:
                wallNo = WALL_09;
                break;
            case WALL_09:
                wallNo = WALL_12;
                break;
            case WALL_10:
                wallNo = WALL_08;
                break;
            case WALL_11:
                break;
            case WALL_12:
                wallNo = WALL_10;
                break;
            case WALL_02:
                wallNo = WALL_03;
                break;
            case WALL_03:
                wallNo = WALL_04;
                break;
        }
        Debug.Log("左ボタンが押された");
        Debug.Log("wallNo:" + wallNo );
        DisplayWall();
		ClearButtons();
	}
	
	// 下ボタンを押した
	public void PushButtonBack()
    {
        Debug.Log("下ボタンが押された");
        Debug.Log("wallNo:" + wallNo);
        // Returns from a close-up wall to the wall it belongs to: 6, 7 and 13 go to 5, 5 goes to
        // 4, 14 goes to 13, and 11 goes to 10.
        switch (wallNo)
        {
            case WALL_05:
                wallNo = WALL_04;
                break;
            case WALL_06:
                wallNo = WALL_05;
                break;
            case WALL_07:
                wallNo = WALL_05;
                break;
            case WALL_11:
                wallNo = WALL_10;
                break;
            case WALL_13:
                wallNo = WALL_05;
                break;
            case WALL_14:
                wallNo = WALL_13;
                break;
        }

        DisplayWall();
		ClearButtons();
    }
    
	/// <summary>
	/// Each item icon is shown exactly when its flag is set. The card, paper bag and memo pickup
	/// buttons appear only while those items are not owned. The bag button is always hidden here,
	/// so only PushButtonTap6_2 can reveal it. This method never changes the coin, key and gold key
	/// buttons.
	/// </summary>
	private void ClearButtons() {
		if( doesCardHave == true ) {
			imageCardIcon.SetActive(true);
			buttonCard.SetActive(false);
		}
		else {
			imageCardIcon.SetActive(false);
			buttonCard.SetActive(true);
		}
		if( doesBagHave == true ) {
			imageBagIcon.SetActive(true);
			buttonBag.SetActive(false);
		}
		else {
			imageBagIcon.SetActive(false);
			buttonBag.SetActive(false);
		}
		if( doesPaperBagHave == true ) {
			imagePaperBagIcon.SetActive(true);
			buttonPaperBag.SetActive(false);
		}
		else {
			imagePaperBagIcon.SetActive(false);
			buttonPaperBag.SetActive(true);
		}
		if( doesMemoHave == true ) {
			imageMemoIcon.SetActive(true);
			buttonMemo.SetActive(false);
		}
		else {
			imageMemoIcon.SetActive(false);
			buttonMemo.SetActive(true);
		}
		if( doesCoinHave == true ) {
			imageCoinIcon.SetActive(true);
		}
		else {
			imageCoinIcon.SetActive(false);
		}
		if( doesKeyHave == true ) {
			imageKeyIcon.SetActive(true);
		}
		else {
			imageKeyIcon.SetActive(false);
		}
		if( doesGoldKeyHave == true ) {
			imageGoldKeyIcon.SetActive(true);
		}
		else {
			imageGoldKeyIcon.SetActive(false);
		}

        buttonPicture.SetActive(false);
        buttonMessage.SetActive(false);
    }


    // 扉をタッチ
    public void PushButtonTap2_2()
    {
        // Toggles the door close-up. The coin pickup button appears only in the close-up and only
        // while the coin is not owned.
        if (iMode == 1)
        {   // 見る
            iMode = 2;
            imageWall02.GetComponent<Image>().sprite = back02_2;
            if (doesCoinHave == false)
            {
                buttonCoin.SetActive(true);
            }
            else
            {
                buttonCoin.SetActive(false);
            }
        }
        else
        {
            iMode = 1;
            imageWall02.GetComponent<Image>().sprite = back02_1;
            buttonCoin.SetActive(false);
        }
    }

    // ドアの鍵をタッチ
    public void PushButtonTap2_3()
    {
        if (iMode == 1)
        {   // 見る
            iMode = 2;
            imageWall02.GetComponent<Image>().sprite = back02_3;
        }
        else
        {
            iMode = 1;
            imageWall02.GetComponent<Image>().sprite = back02_1;
        }
    }

    // バッグをタッチ
    public void PushButtonTap6_2()
    {
        // Needs the gold key. Without an else branch for mode 2, the close-up is left only by
        // navigating, because DisplayWall resets iMode and the sprite.
        if (iMode == 1)
        {   // 見る
            if (doesGoldKeyHave == true)
            {
                iMode = 2;
                imageWall06.GetComponent<Image>().sprite = back06_2;
                if (doesBagHave == false)
                {
                    buttonBag.SetActive(true);
                }
            }
            else
            {	// 金の鍵持ってない
                DisplayMessage("金の鍵がありません");
            }
        }
    }

    // キャビネットをタッチ
    public void PushButtonTap7_2()
    {
        // Needs the key. A second tap resets the mode and jumps to wall 8 through PushButtonWall,
        // which redraws everything.
        if (iMode == 1)
        {   // 見る
            if (doesKeyHave == true)
            {
                iMode = 2;
                imageWall07.GetComponent<Image>().sprite = back07_2;
            }
            else
            {	// 鍵持ってない
                DisplayMessage("鍵がありません");
            }
        }
        else
        {
            iMode = 1;
            PushButtonWall(WALL_08);
        }
    }

    // ゴミ箱をタッチ
    public void PushButtonTap9_2()
    {
        if (iMode == 1)
        {   // 見る
            iMode = 2;
            imageWall09.GetComponent<Image>().sprite = back09_2;
        }
        else
        {
            iMode = 1;
            imageWall09.GetComponent<Image>().sprite = back09_1;
        }
    }

    // 貯金箱をタッチ
    public void PushButtonTap11_2()
    {
        if (iMode == 1)
        {   // 見る
            iMode = 2;
            imageWall11.GetComponent<Image>().sprite = back11_2;
        }
        else
        {
            iMode = 1;
            imageWall11.GetComponent<Image>().sprite = back11_1;
        }
    }

    // パスコードパネルをタッチ
    public void PushButtonTap13_2()
    {
        // The card is checked before the code, so a player without the card sees that message
        // whatever digits were entered. Once unlocked (mode 2), the next tap loads the clear
        // scene.
        if (iMode == 1)
        {
            if (doesCardHave == false)
            { // カードを持っていない
                DisplayMessage("ICカードがありません");
            }
            else if (checkDigit() == false)
            { // 暗証番号が違う
                DisplayMessage("暗証番号が違います");
            }
            else
            {   // 見る
                iMode = 2;
                imageWall13.GetComponent<Image>().sprite = back13_2;
            }
        }
        else if (iMode == 2)
        {   // 次の画面に進む
            SceneManager.LoadScene("ClearScene");
        }
    }

    // バッグをアイテムとして手に入れる
    public void PushButtonBag()
    {
        // Each pickup is guarded by its flag, so repeated taps do nothing. It sets the flag, shows
        // a message and the icon, and hides the pickup button.
        if (doesBagHave == false)
        {
            doesBagHave = true;
            DisplayMessage("バッグを手に入れた");
            imageBagIcon.SetActive(true);
            buttonBag.SetActive(false);
        }
    }

    // 紙袋をアイテムとして手に入れる
    public void PushButtonPaperBag()
    {
        if (doesPaperBagHave == false)
        {
            doesPaperBagHave = true;
            DisplayMessage("紙袋を手に入れた");
            imagePaperBagIcon.SetActive(true);
            buttonPaperBag.SetActive(false);
        }
    }

    // コインをアイテムとして手に入れる
    public void PushButtonCoin()
    {
        if (doesCoinHave == false)
        {
            doesCoinHave = true;
            DisplayMessage("コインを手に入れた");
            imageCoinIcon.SetActive(true);
            buttonCoin.SetActive(false);
        }
    }

    // 鍵をアイテムとして手に入れる
    public void PushButtonKey()
    {
        if (doesKeyHave == false)
        {
            doesKeyHave = true;
            DisplayMessage("鍵を手に入れた");
            imageKeyIcon.SetActive(true);
            buttonKey.SetActive(false);
        }
    }

    // 貯金箱で鍵をアイテムとして手に入れる
    public void PushButtonPiggyBank()
    {
        // Needs the coin, which stays owned afterwards. This sets the same doesKeyHave flag as
        // PushButtonKey, so the key can be obtained only once, by either route.
        if (doesCoinHave == false)
        {
            // コインを持っていない
            DisplayMessage("コインを持っていない");
        }
        else if (doesKeyHave == false)
        {
            doesKeyHave = true;
            DisplayMessage("銀の鍵を手に入れた");
            imageKeyIcon.SetActive(true);
            buttonKey.SetActive(false);
        }
    }

    // メモをアイテムとして手に入れる
    public void PushButtonMemo()
    {
        if (doesMemoHave == false)
        {
            doesMemoHave = true;
            DisplayMessage("メモを手に入れた");
            imageMemoIcon.SetActive(true);
            buttonMemo.SetActive(false);
        }
    }

    // バッグを使用
    public void PushButtonUseBag()
    {
        // Chain of items: the paper bag gives the gold key, the gold key opens the bag on wall 6,
        // and using the bag gives the IC card needed on wall 13.
        if (doesBagHave == true)
        {
            if (doesCardHave == false)
            {
                doesCardHave = true;
                DisplayMessage("バッグの中にICカードが入っていた");
                imageCardIcon.SetActive(true);
                buttonCard.SetActive(false);
            }
        }
    }

    // 紙袋を使用
    public void PushButtonUsePaperBag()
    {
        if (doesPaperBagHave == true)
        {
            if (doesGoldKeyHave == false)
            {
                doesGoldKeyHave = true;
                DisplayMessage("金の鍵が入っていた");
                imageGoldKeyIcon.SetActive(true);
                buttonGoldKey.SetActive(false);
            }
        }
    }

    // メモを使用
    public void PushButtonUseMemo()
    {
        if (doesMemoHave == true)
        {
            // The code is written here as text. It must match digit_correct.
            DisplayMessage("1 1 4 7 と書かれている");
        }
    }

    /// <summary>
    /// Opens the picture overlay, which PushButtonPicture or the next ClearButtons closes.
    /// </summary>
    private void DisplayPicture(Sprite sprite)
    {
        buttonPicture.SetActive(true);
        imagePicture.GetComponent<Image>().sprite = sprite;
    }

    /// <summary>
    /// Opens the message overlay. A new message replaces the previous text.
    /// </summary>
    private void DisplayMessage(string msg)
    {
        buttonMessage.SetActive(true);
        textMessage.GetComponent<Text>().text = msg;
    }
    
	private void DisplayWall() {
		
		if( WALL_01 <= wallNo && wallNo <= MAX_WALL ) {
			// For example, wall 2 gives x = -1000 and wall 14 gives x = -13000. The walls must
			// therefore sit 1000 units apart inside the panel, with wall 1 at 0.
			panelWalls.gameObject.transform.localPosition = new Vector3( -1000 * (wallNo-1), 0, 0);
		}
		
        // Any close-up is reset to its base sprite, so leaving a wall always drops it.
        imageWall02.GetComponent<Image>().sprite = back02_1;
        imageWall06.GetComponent<Image>().sprite = back06_1;
        imageWall07.GetComponent<Image>().sprite = back07_1;
        imageWall09.GetComponent<Image>().sprite = back09_1;
        imageWall11.GetComponent<Image>().sprite = back11_1;
        imageWall12.GetComponent<Image>().sprite = back12_1;
        imageWall13.GetComponent<Image>().sprite = back13_1;
        imageWall14.GetComponent<Image>().sprite = back14;

        if (wallNo == WALL_02) { buttonCoin.SetActive(false); }
        if (wallNo == WALL_06) { buttonBag.SetActive(false); }
        // Redraws the entered digits whenever the player arrives at wall 14.
        if (wallNo == WALL_14) { DisplayDigit(); }
        
		
		iMode = 1;
	}
	
    // 暗証番号の確認
    public bool checkDigit()
    {
        // The loop breaks at the first mismatch, so i reaches DIGIT_MAX only when all four slots
        // match. For example, {1,1,4,-1} breaks at i = 3 and returns false.
        bool result = false;
        int i = 0;
        for (; i < DIGIT_MAX; i++)
        {
            if (digit[i] != digit_correct[i])
            { 	// 不正解のままなら'false'
                result = false;
                break;
            }
        }
        // 正解のままなら'true'
        if (i == DIGIT_MAX) { result = true; }
        return result;
    }
	
    // 暗証番号を表示
	public void DisplayDigit() {
		imageWall14.GetComponent<Image>().sprite = back14;

		// A slot holding DIGIT_NONE (-1) falls outside 0 to 9 and shows the blank sprite at index
		// 10.
		for( int i=0; i<DIGIT_MAX; i++ ) {
			int iCode = digit[i];
			if( 0 <= iCode && iCode <= 9 ) {
				imageBackDigit[i].GetComponent<Image>().sprite = imageDigit[iCode];
			}
			else {
				imageBackDigit[i].GetComponent<Image>().sprite = imageDigit[DIGIT_BLANK];
	        }
		}
	}

    // パネルボタンを押す
    public void PushDigitButton(int iCode)
    {
        // Once four digits are entered, further digits are ignored until C is pressed. The code is
        // only accepted when PushButtonTap13_2 calls checkDigit. The display is refreshed after
        // every press.
        if (0 <= iCode && iCode <= 9)
        {   // 数字ボタンを押した
            if (digit_count < DIGIT_MAX)
            {
                digit[digit_count] = iCode;
                digit_count++;
                if (digit_count == DIGIT_MAX)
                {   // 最後の数字が入った
                    if (checkDigit() == true)
                    {   // 暗証番号が正解
                    }
                }
            }
        }
        else if (iCode == DIGIT_CLEAR)
        {   // C ボタンを押した（クリア：新たに入力する）
            // Resets the count and marks every slot empty so that entry starts again from slot 0.
            digit_count = 0;
            for (int i = 0; i < DIGIT_MAX; i++)
            {
                digit[i] = DIGIT_NONE;
            }
        }
        else if (iCode == DIGIT_ENTER)
        {   // E ボタンを押した（確定）
        }
        DisplayDigit();
    }

    // 保存済みのものを読み込み
	public void LoadPrefs() {
		// Uses the same keys that SavePrefs writes. A missing key reads as 0, and any stored value
		// other than 1 gives false. Only the item flags are restored, not the wall or the entered
		// digits.
		if( PlayerPrefs.GetInt("doesCardHave", 0) == 1 ) {
			doesCardHave = true;
		}
		else {
			doesCardHave = false;	
		}
		if( PlayerPrefs.GetInt("doesBagHave", 0) == 1 ) {
			doesBagHave = true;
		}
		else {
			doesBagHave = false;	
		}
		if( PlayerPrefs.GetInt("doesPaperBagHave", 0) == 1 ) {
			doesPaperBagHave = true;
		}
		else {
			doesPaperBagHave = false;	
		}
		if( PlayerPrefs.GetInt("doesMemoHave", 0) == 1 ) {
			doesMemoHave = true;
		}
		else {
			doesMemoHave = false;	
		}
		if( PlayerPrefs.GetInt("doesCoinHave", 0) == 1 ) {
			doesCoinHave = true;
		}
		else {
			doesCoinHave = false;	
		}
		if( PlayerPrefs.GetInt("doesKeyHave", 0) == 1 ) {
			doesKeyHave = true;
		}
		else {
			doesKeyHave = false;	
		}
		if( PlayerPrefs.GetInt("doesGoldKeyHave", 0) == 1 ) {
			doesGoldKeyHave = true;
		}
		else {
			doesGoldKeyHave = false;	
		}
    }

    // 中断用保存
    public void SavePrefs()
    {
		// Each flag is stored as 1 or 0 under the key LoadPrefs reads.
		if( doesCardHave == true ) {
			PlayerPrefs.SetInt("doesCardHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesCardHave", 0);
		}
		if( doesBagHave == true ) {
			PlayerPrefs.SetInt("doesBagHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesBagHave", 0);
		}
		if( doesPaperBagHave == true ) {
			PlayerPrefs.SetInt("doesPaperBagHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesPaperBagHave", 0);
		}
		if( doesMemoHave == true ) {
			PlayerPrefs.SetInt("doesMemoHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesMemoHave", 0);
		}
		if( doesCoinHave == true ) {
			PlayerPrefs.SetInt("doesCoinHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesCoinHave", 0);
		}
		if( doesKeyHave == true ) {
			PlayerPrefs.SetInt("doesKeyHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesKeyHave", 0);
		}
		if( doesGoldKeyHave == true ) {
			PlayerPrefs.SetInt("doesGoldKeyHave", 1);
		}
		else {
			PlayerPrefs.SetInt("doesGoldKeyHave", 0);
		}
    }

}
