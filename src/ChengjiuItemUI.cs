/*
 * Drives fifteen task rows in a scroll list, where each row's button mirrors a per-row state read
 * from the UIValue singleton. State 0 shows the lvBtnName sprite with the qianwangName text, while
 * states 1 and 2 both show the huangBtnName sprite, with the lingquName or yilingquName text.
 * Awake caches each row's button sprite and label, OnEnable repaints all rows through InItAllTask,
 * and Update shows or hides an arrow sprite based on the grid's vertical position. Each
 * ClickChengjiuN method branches on that row's state; from state 1 it writes 2 back to UIValue,
 * repaints the row and passes a row-specific amount to ShowJiangli.
 */
using UnityEngine;
/// <summary>
/// Rows are wired by number: field pair N, child path taskN, InItTaskN and ClickChengjiuN all
/// belong together, so adding or moving a row means changing all four in step.
/// </summary>
public class ChengjiuItemUI : MonoBehaviour {

	/// <summary>
	/// Arrow sprite found under the "jiantou" child; only HidOrShowJiantou changes its enabled
	/// flag.
	/// </summary>
	private UISprite jiantouSprite;
	
	
	/// <summary>
	/// Background sprite and text label of row 1's button; the fourteen pairs below follow the same
	/// pattern for rows 2 to 15, and all are filled once in Awake.
	/// </summary>
	private UISprite btnBg1;
	private UILabel btnLabel1;
	
	private UISprite btnBg2;
	private UILabel btnLabel2;
	
	private UISprite btnBg3;
	private UILabel btnLabel3;
	
	private UISprite btnBg4;
	private UILabel btnLabel4;
	
	private UISprite btnBg5;
	private UILabel btnLabel5;
	
	private UISprite btnBg6;
	private UILabel btnLabel6;
	
	private UISprite btnBg7;
	private UILabel btnLabel7;
	
	private UISprite btnBg8;
	private UILabel btnLabel8;
	
	private UISprite btnBg9;
	private UILabel btnLabel9;
	
	private UISprite btnBg10;
	private UILabel btnLabel10;
	
	private UISprite btnBg11;
	private UILabel btnLabel11;
	
	private UISprite btnBg12;
	private UILabel btnLabel12;
	
	private UISprite btnBg13;
	private UILabel btnLabel13;
	
	private UISprite btnBg14;
	private UILabel btnLabel14;
	
	private UISprite btnBg15;
	private UILabel btnLabel15;
	
	
	
	/// <summary>
	/// lvBtnName marks state 0, while huangBtnName is shared by states 1 and 2, so only the label
	/// text tells those two states apart on screen.
	/// </summary>
	string lvBtnName="btnlan";
	string huangBtnName="btn";
	
	/// <summary>
	/// Button texts for states 0, 1 and 2 in that order. ShowNoFinish and ShowFinish pass their own
	/// string literals to ShowTishi, so editing these fields does not change those messages.
	/// </summary>
	string qianwangName="未完成";
	string lingquName="领取";
	string yilingquName="已领取";
	
	/// <summary>
	/// Public flag that starts true and is set to true again by ShowJiangli after every claim.
	/// </summary>
	public bool isNeedShuaxin=true;
	
	/// <summary>
	/// Runs once, before OnEnable on first activation, so the cached references are ready when
	/// OnEnable first repaints. Each path is relative to this object's transform; if a child is
	/// missing, transform.Find returns null and the chained GetComponent call throws, leaving the
	/// later fields unset.
	/// </summary>
	void Awake(){
		
		jiantouSprite=transform.Find("jiantou").GetComponent<UISprite>();
		
		
		
		// Each row's button lives at Scroll View/Grid/taskN/btn_lingqu, with its text on the Label
		// child; N in the path matches the field suffix.
		btnBg1=transform.Find("Scroll View/Grid/task1/btn_lingqu").GetComponent<UISprite>();
		btnLabel1=transform.Find("Scroll View/Grid/task1/btn_lingqu/Label").GetComponent<UILabel>();
		
		
		btnBg2=transform.Find("Scroll View/Grid/task2/btn_lingqu").GetComponent<UISprite>();
		btnLabel2=transform.Find("Scroll View/Grid/task2/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg3=transform.Find("Scroll View/Grid/task3/btn_lingqu").GetComponent<UISprite>();
		btnLabel3=transform.Find("Scroll View/Grid/task3/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg4=transform.Find("Scroll View/Grid/task4/btn_lingqu").GetComponent<UISprite>();
		btnLabel4=transform.Find("Scroll View/Grid/task4/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg5=transform.Find("Scroll View/Grid/task5/btn_lingqu").GetComponent<UISprite>();
		btnLabel5=transform.Find("Scroll View/Grid/task5/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg6=transform.Find("Scroll View/Grid/task6/btn_lingqu").GetComponent<UISprite>();
		btnLabel6=transform.Find("Scroll View/Grid/task6/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg7=transform.Find("Scroll View/Grid/task7/btn_lingqu").GetComponent<UISprite>();
		btnLabel7=transform.Find("Scroll View/Grid/task7/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg8=transform.Find("Scroll View/Grid/task8/btn_lingqu").GetComponent<UISprite>();
		btnLabel8=transform.Find("Scroll View/Grid/task8/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg9=transform.Find("Scroll View/Grid/task9/btn_lingqu").GetComponent<UISprite>();
		btnLabel9=transform.Find("Scroll View/Grid/task9/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg10=transform.Find("Scroll View/Grid/task10/btn_lingqu").GetComponent<UISprite>();
		btnLabel10=transform.Find("Scroll View/Grid/task10/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg11=transform.Find("Scroll View/Grid/task11/btn_lingqu").GetComponent<UISprite>();
		btnLabel11=transform.Find("Scroll View/Grid/task11/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg12=transform.Find("Scroll View/Grid/task12/btn_lingqu").GetComponent<UISprite>();
		btnLabel12=transform.Find("Scroll View/Grid/task12/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg13=transform.Find("Scroll View/Grid/task13/btn_lingqu").GetComponent<UISprite>();
		btnLabel13=transform.Find("Scroll View/Grid/task13/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg14=transform.Find("Scroll View/Grid/task14/btn_lingqu").GetComponent<UISprite>();
		btnLabel14=transform.Find("Scroll View/Grid/task14/btn_lingqu/Label").GetComponent<UILabel>();
		
		btnBg15=transform.Find("Scroll View/Grid/task15/btn_lingqu").GetComponent<UISprite>();
		btnLabel15=transform.Find("Scroll View/Grid/task15/btn_lingqu/Label").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Repaints row 1 from UIValue's state 1. A value other than 0, 1 or 2 matches no branch, so
	/// the button keeps whatever sprite and text it already had. The getter runs once for each
	/// branch tested, so a state of 2 calls it three times.
	/// </summary>
	void InItTask1(){
		
		if(UIValue.GetInstance().GetChengjiuState1()==0){
			btnBg1.spriteName=lvBtnName;
			btnLabel1.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState1()==1){
			btnBg1.spriteName=huangBtnName;
			btnLabel1.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState1()==2){
			btnBg1.spriteName=huangBtnName;
			btnLabel1.text=yilingquName;
			
		}
	}
	/// <summary>
	/// Same mapping as InItTask1, here for row 2 and UIValue state 2; InItTask3 to InItTask15
	/// repeat it for their own rows and states.
	/// </summary>
	void InItTask2(){
		if(UIValue.GetInstance().GetChengjiuState2()==0){
			btnBg2.spriteName=lvBtnName;
			btnLabel2.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState2()==1){
			btnBg2.spriteName=huangBtnName;
			btnLabel2.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState2()==2){
			btnBg2.spriteName=huangBtnName;
			btnLabel2.text=yilingquName;
			
		}
	}
	void InItTask3(){
		if(UIValue.GetInstance().GetChengjiuState3()==0){
			btnBg3.spriteName=lvBtnName;
			btnLabel3.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState3()==1){
			btnBg3.spriteName=huangBtnName;
			btnLabel3.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState3()==2){
			btnBg3.spriteName=huangBtnName;
			btnLabel3.text=yilingquName;
			
		}
	}
	void InItTask4(){
		if(UIValue.GetInstance().GetChengjiuState4()==0){
			btnBg4.spriteName=lvBtnName;
			btnLabel4.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState4()==1){
			btnBg4.spriteName=huangBtnName;
			btnLabel4.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState4()==2){
			btnBg4.spriteName=huangBtnName;
			btnLabel4.text=yilingquName;
			
		}
	}
	void InItTask5(){
		if(UIValue.GetInstance().GetChengjiuState5()==0){
			btnBg5.spriteName=lvBtnName;
			btnLabel5.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState5()==1){
			btnBg5.spriteName=huangBtnName;
			btnLabel5.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState5()==2){
			btnBg5.spriteName=huangBtnName;
			btnLabel5.text=yilingquName;
			
		}
	}
	void InItTask6(){
		if(UIValue.GetInstance().GetChengjiuState6()==0){
			btnBg6.spriteName=lvBtnName;
			btnLabel6.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState6()==1){
			btnBg6.spriteName=huangBtnName;
			btnLabel6.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState6()==2){
			btnBg6.spriteName=huangBtnName;
			btnLabel6.text=yilingquName;
			
		}
	}
	void InItTask7(){
		if(UIValue.GetInstance().GetChengjiuState7()==0){
			btnBg7.spriteName=lvBtnName;
			btnLabel7.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState7()==1){
			btnBg7.spriteName=huangBtnName;
			btnLabel7.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState7()==2){
			btnBg7.spriteName=huangBtnName;
			btnLabel7.text=yilingquName;
			
		}
	}
	void InItTask8(){
		if(UIValue.GetInstance().GetChengjiuState8()==0){
			btnBg8.spriteName=lvBtnName;
			btnLabel8.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState8()==1){
			btnBg8.spriteName=huangBtnName;
			btnLabel8.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState8()==2){
			btnBg8.spriteName=huangBtnName;
			btnLabel8.text=yilingquName;
			
		}
	}
	void InItTask9(){
		if(UIValue.GetInstance().GetChengjiuState9()==0){
			btnBg9.spriteName=lvBtnName;
			btnLabel9.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState9()==1){
			btnBg9.spriteName=huangBtnName;
			btnLabel9.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState9()==2){
			btnBg9.spriteName=huangBtnName;
			btnLabel9.text=yilingquName;
			
		}
	}
	void InItTask10(){
		if(UIValue.GetInstance().GetChengjiuState10()==0){
			btnBg10.spriteName=lvBtnName;
			btnLabel10.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState10()==1){
			btnBg10.spriteName=huangBtnName;
			btnLabel10.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState10()==2){
			btnBg10.spriteName=huangBtnName;
			btnLabel10.text=yilingquName;
			
		}
	}
	void InItTask11(){
		if(UIValue.GetInstance().GetChengjiuState11()==0){
			btnBg11.spriteName=lvBtnName;
			btnLabel11.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState11()==1){
			btnBg11.spriteName=huangBtnName;
			btnLabel11.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState11()==2){
			btnBg11.spriteName=huangBtnName;
			btnLabel11.text=yilingquName;
			
		}
	}
	void InItTask12(){
		if(UIValue.GetInstance().GetChengjiuState12()==0){
			btnBg12.spriteName=lvBtnName;
			btnLabel12.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState12()==1){
			btnBg12.spriteName=huangBtnName;
			btnLabel12.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState12()==2){
			btnBg12.spriteName=huangBtnName;
			btnLabel12.text=yilingquName;
			
		}
	}
	void InItTask13(){
		if(UIValue.GetInstance().GetChengjiuState13()==0){
			btnBg13.spriteName=lvBtnName;
			btnLabel13.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState13()==1){
			btnBg13.spriteName=huangBtnName;
			btnLabel13.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState13()==2){
			btnBg13.spriteName=huangBtnName;
			btnLabel13.text=yilingquName;
			
		}
	}
	void InItTask14(){
		if(UIValue.GetInstance().GetChengjiuState14()==0){
			btnBg14.spriteName=lvBtnName;
			btnLabel14.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState14()==1){
			btnBg14.spriteName=huangBtnName;
			btnLabel14.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState14()==2){
			btnBg14.spriteName=huangBtnName;
			btnLabel14.text=yilingquName;
			
		}
	}
	void InItTask15(){
		if(UIValue.GetInstance().GetChengjiuState15()==0){
			btnBg15.spriteName=lvBtnName;
			btnLabel15.text=qianwangName;
		}else if(UIValue.GetInstance().GetChengjiuState15()==1){
			btnBg15.spriteName=huangBtnName;
			btnLabel15.text=lingquName;
			
		}else if(UIValue.GetInstance().GetChengjiuState15()==2){
			btnBg15.spriteName=huangBtnName;
			btnLabel15.text=yilingquName;
			
		}
	}
	
	
	/// <summary>
	/// Repaints every row in order from 1 to 15. OnEnable calls it, and because it is public it can
	/// also be called from outside after states change.
	/// </summary>
	public void InItAllTask(){
		InItTask1();
		InItTask2();
		InItTask3();
		InItTask4();
		InItTask5();
		InItTask6();
		InItTask7();
		InItTask8();
		InItTask9();
		InItTask10();
		
		InItTask11();
		InItTask12();
		InItTask13();
		InItTask14();
		InItTask15();
	}
	
	
	/// <summary>
	/// Repainting on each enable lets the list pick up state changes made while the panel was
	/// hidden. Apart from a claim, nothing else in this class re-reads UIValue.
	/// </summary>
	void OnEnable(){
		InItAllTask();
	}
	
	
	void Start () 
	{
		
	}
	
	/// <summary>
	/// Runs every frame while the component is enabled, so the arrow follows scrolling without any
	/// event hookup.
	/// </summary>
	void Update () 
	{
		HidOrShowJiantou();
	}
	
	
	/// <summary>
	/// Reads the grid transform held by UIManager._instance rather than this object's own Grid
	/// child. A local y strictly above 990 hides the arrow, and 990 or lower shows it; for example,
	/// y = 1000 hides it and y = 990 shows it.
	/// </summary>
	void HidOrShowJiantou(){
		if(UIManager._instance.ChengjiuGridTra.localPosition.y>990){
			// Checking before writing means the enabled flag is assigned only when it actually
			// changes, not on every frame.
			if(jiantouSprite.enabled){
				jiantouSprite.enabled=false;
			}
			
		}else{
			if(!jiantouSprite.enabled){
				jiantouSprite.enabled=true;
			}
			
		}
	}
	
	
	/// <summary>
	/// Handles a press on row 1. State 0 shows the ShowNoFinish message, state 2 shows the
	/// ShowFinish message, and state 1 claims the reward. Any other value does nothing.
	/// </summary>
	public void ClickChengjiu1(){
		
		if(UIValue.GetInstance().GetChengjiuState1()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState1()==1){
			// The state is written as 2 before the row is repainted, so InItTask1 reads the new
			// value and shows the yilingquName label. It also means a second press lands in the
			// state 2 branch instead of paying again.
			UIValue.GetInstance().WriteChengJiuState1(2);
			InItTask1();
			// Row 1 pays 300, which is the smallest amount among the fifteen rows.
			ShowJiangli(300);
		}else if(UIValue.GetInstance().GetChengjiuState1()==2){
			ShowFinish();
		}
		
	}
	/// <summary>
	/// Same flow as ClickChengjiu1 for row 2, with a reward of 1000. Rows 3 to 15 follow it with
	/// 3000, 1000, 2000, 3000, 1000, 2000, 3000, 1500, 2000, 5000, 10000, 20000 and 100000.
	/// </summary>
	public void ClickChengjiu2(){
		if(UIValue.GetInstance().GetChengjiuState2()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState2()==1){
			UIValue.GetInstance().WriteChengJiuState2(2);
			InItTask2();
			ShowJiangli(1000);
		}else if(UIValue.GetInstance().GetChengjiuState2()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu3(){
		if(UIValue.GetInstance().GetChengjiuState3()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState3()==1){
			UIValue.GetInstance().WriteChengJiuState3(2);
			InItTask3();
			ShowJiangli(3000);
		}else if(UIValue.GetInstance().GetChengjiuState3()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu4(){
		
		if(UIValue.GetInstance().GetChengjiuState4()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState4()==1){
			UIValue.GetInstance().WriteChengJiuState4(2);
			InItTask4();
			ShowJiangli(1000);
		}else if(UIValue.GetInstance().GetChengjiuState4()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu5(){
		if(UIValue.GetInstance().GetChengjiuState5()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState5()==1){
			UIValue.GetInstance().WriteChengJiuState5(2);
			InItTask5();
			ShowJiangli(2000);
		}else if(UIValue.GetInstance().GetChengjiuState5()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu6(){
		if(UIValue.GetInstance().GetChengjiuState6()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState6()==1){
			UIValue.GetInstance().WriteChengJiuState6(2);
			InItTask6();
			ShowJiangli(3000);
		}else if(UIValue.GetInstance().GetChengjiuState6()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu7(){
		if(UIValue.GetInstance().GetChengjiuState7()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState7()==1){
			UIValue.GetInstance().WriteChengJiuState7(2);
			InItTask7();
			ShowJiangli(1000);
		}else if(UIValue.GetInstance().GetChengjiuState7()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu8(){
		if(UIValue.GetInstance().GetChengjiuState8()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState8()==1){
			UIValue.GetInstance().WriteChengJiuState8(2);
			InItTask8();
			ShowJiangli(2000);
		}else if(UIValue.GetInstance().GetChengjiuState8()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu9(){
		if(UIValue.GetInstance().GetChengjiuState9()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState9()==1){
			UIValue.GetInstance().WriteChengJiuState9(2);
			InItTask9();
			ShowJiangli(3000);
		}else if(UIValue.GetInstance().GetChengjiuState9()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu10(){
		if(UIValue.GetInstance().GetChengjiuState10()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState10()==1){
			UIValue.GetInstance().WriteChengJiuState10(2);
			InItTask10();
			ShowJiangli(1500);
		}else if(UIValue.GetInstance().GetChengjiuState10()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu11(){
		
		if(UIValue.GetInstance().GetChengjiuState11()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState11()==1){
			UIValue.GetInstance().WriteChengJiuState11(2);
			InItTask11();
			ShowJiangli(2000);
		}else if(UIValue.GetInstance().GetChengjiuState11()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu12(){
		
		if(UIValue.GetInstance().GetChengjiuState12()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState12()==1){
			UIValue.GetInstance().WriteChengJiuState12(2);
			InItTask12();
			ShowJiangli(5000);
		}else if(UIValue.GetInstance().GetChengjiuState12()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu13(){
		
		if(UIValue.GetInstance().GetChengjiuState13()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState13()==1){
			UIValue.GetInstance().WriteChengJiuState13(2);
			InItTask13();
			ShowJiangli(10000);
		}else if(UIValue.GetInstance().GetChengjiuState13()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu14(){
		
		if(UIValue.GetInstance().GetChengjiuState14()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState14()==1){
			UIValue.GetInstance().WriteChengJiuState14(2);
			InItTask14();
			ShowJiangli(20000);
		}else if(UIValue.GetInstance().GetChengjiuState14()==2){
			ShowFinish();
		}
	}
	public void ClickChengjiu15(){
		if(UIValue.GetInstance().GetChengjiuState15()==0){
			ShowNoFinish();
		}else if(UIValue.GetInstance().GetChengjiuState15()==1){
			UIValue.GetInstance().WriteChengJiuState15(2);
			InItTask15();
			// Row 15 pays 100000, the largest amount; it flows into ShowJiangli unchanged, like
			// the others.
			ShowJiangli(100000);
		}else if(UIValue.GetInstance().GetChengjiuState15()==2){
			ShowFinish();
		}
	}
	
	
	/// <summary>
	/// Shows a short message through UIManager for a row still in state 0; the row's button is not
	/// repainted.
	/// </summary>
	void ShowNoFinish(){
		UIManager._instance.ShowTishi("未完成");
	}
	/// <summary>
	/// Shows the message for a row already in state 2; the state itself is not touched.
	/// </summary>
	void ShowFinish(){
		UIManager._instance.ShowTishi("已领取");
	}
	
	
	
	/// <summary>
	/// Reached only from the state-1 branch of a ClickChengjiuN method, after that row's state has
	/// been written as 2 and repainted.
	/// </summary>
	void ShowJiangli(int _tangguoNum){
		// The target menu type is assigned before ShowHuoDe is called, so it is already in place
		// when that call runs.
		UIManager._instance.toHuoDeMenuType=UIType.ChengJiu;
		// The two arrays are parallel: one item name and one quantity string. The quantity string
		// is built by concatenating the int with an empty string, so 1500 becomes "1500".
		UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{_tangguoNum+""});
		// Passes the same int amount to UIValue after the display call; how the stored count
		// changes is decided inside WriteTangGuoNum.
		UIValue.GetInstance().WriteTangGuoNum(_tangguoNum);
		isNeedShuaxin=true;
		// Called last, after both the row state and the amount have been written to UIValue.
		UIManager._instance.ShowChengJiuRed();
	}
}
