using UnityEngine;

/// <summary>
/// Plain singleton with no MonoBehaviour, created lazily, holding progress flags and the player's
/// choices; it lives only as long as the process and is not saved.
/// </summary>
public class GameManager   {

	private static GameManager instance;

	/// <summary>
	/// Number of the cloth that can be dragged right now; DragWashing builds the name
	/// "Cloth"+cloths from it.
	/// </summary>
	public int cloths = 1;

	public int floor = 1;

	public int sheet = 1;

	public int wall = 1;

	public int crtn = 1;

	public int roof = 1;

	public int sofa = 1;

	public int guldasn = 1;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public int i_TruckNo = 1;

	public int i_TruckColorNo = 3;

	public int i_SelectedCar = 1;

	public int i_SelectedColor = 1;
	
	public int i_SelectedTyre = 1;

	public bool Level1;
    public bool Level2;
    public bool Level3;
    public bool Level4;
    public bool Level5;
    public bool Level6;
	
	public bool brush1;
	public bool brush2;
	public bool brush3;
	public bool brush4;
	public bool brush5;
	public bool brush6;
	public bool brush7;
	
	/// <summary>
	/// Set these true before the soap step; each becomes false once its dust patch is cleaned.
	/// </summary>
	public bool soapDes1;
	public bool soapDes2;
	public bool soapDes3;
	
	public bool bathSoap1;
	public bool bathSoap2;
	public bool bathSoap3;
	public bool bathSoap4;
	
	public bool cloth;
	public bool clothStop;
	
	/* FIRST TIME GAME */
	
	public bool b_FirstTimeGame;
	
	/* Flags used for rating */
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;

	/* Level Number 6 */
	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	public bool b_DirstCompleted;
	
	/* Level Number 2 */
	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;
	
	/* Level Number 4 */
	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;

	/* Level Number 1 */
	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;

	/* Level Number 5 */
	public bool b_TowelDone;
	public bool b_TowelCompleted;
	
	/* Level Number 3 */
	public bool b_ShinerDone;
	public bool b_ShinerCompleted;
	
	/* Level Number 7 */
	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	/* Flag For confirm exit dialog */
	public bool b_ExitDialogEnable;
	
	/* Button Enable Flag*/
	public bool b_BtnEnabled;

	/* for last selected Sticker,addon,light,smiley */
	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;
	
	/* Vectors for positioning STICKER*/
	public float f_StickerX;
	public float f_StickerY;
	
	/* Vectors for positioning SMILEY*/
	public float f_SmileyX;
	public float f_SmileyY;
	
	/* Vectors for positioning ADDON*/
	public float f_AddonX;
	public float f_AddonY;

	/* value when slider changed by hand instead of carrot*/
	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;

	// variable used for during car stickering, Car Colour change, moving
	// cloth to/from the car or during settings
	// shifting hand;
	public bool isCarrotEnabled;
	
	public GameObject HandObject;

	private GameManager() {
	}

	// returns the instance of gamemanager
	public static GameManager Instance {
		// This check is not locked against threads; it is fine when called only from Unity's main
		// thread.
		get {
			if (instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}

	public string s_DialogObjectName = string.Empty;

}
