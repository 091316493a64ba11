using UnityEngine;

/// <summary>
/// OnGUI indexes panel[0..8] and Inventor[0..71] directly, so both Inspector-assigned arrays must
/// have at least that many entries or the draw throws.
/// </summary>
public class InvTest : MonoBehaviour {
	/// <summary>
	/// Tab button styles; Start gives them the craftIco and invIco backgrounds.
	/// </summary>
	GUIStyle craftSt = new GUIStyle();
	GUIStyle invSt = new GUIStyle();
	public GUIStyle sel;
	public GUISkin sk;
	public GameObject camera;
	/// <summary>
	/// True shows the bag grid, false the crafting list; the window title switches with it.
	/// </summary>
	bool inv = true;
	public Texture2D selectedPanTexture;
	/// <summary>
	/// The stack held on the cursor; it counts as empty when name is empty or null, and it is only
	/// drawn while num is not 0.
	/// </summary>
	public Itam selIt;
	public Texture2D craftIco;
	public Texture2D invIco;
	/// <summary>
	/// Index 0 to 8 into panel; that slot is drawn with selectedPanTexture and its name picks the
	/// active child.
	/// </summary>
	public int selectedPan = 0;
	public Itam[] Inventor;
	public Itam[] panel;
	[System.Serializable]
	public class Itam{
		public string name;
		public Items.ItemType myType;
		public int num;
	}
	public Recipe[] Recipes;
	[System.Serializable]
	public class Recipe{
		public string name;
		public Items.ItemType MyType;
		public Itam item1;
		public Itam item2;
		public Itam item3;
	}
	void Start(){
		craftSt.normal.background = craftIco;
		invSt.normal.background = invIco;
	}
	/// <summary>
	/// Window open; while false the hotbar is drawn but its clicks change nothing.
	/// </summary>
	public bool enab = false;
	void OnGUI(){
		GUI.skin = sk;
		// Hotbar origin; every slot is a square of side Screen.height/1.2/10.9, about 10.3 px per
		// 135 px of height, while slots step Screen.width/20 apart, so at 1920x1080 an 83 px slot
		// sits in a 96 px stride.
		Rect start = new Rect(Screen.width/4+Screen.width/34, Screen.height - Screen.height/1.2f/10.9f, Screen.width/25, Screen.width/25);
		for(int i = 0; i<9; i++){
			// Closed window: the button results are ignored, so this branch only draws.
			if(!enab){
				GUIStyle slotStyle = new GUIStyle();
			
				if(i == selectedPan){
					slotStyle.normal.background = selectedPanTexture;
				}
				else{
					slotStyle.normal.background = sel.normal.background;
				}
				if(panel[i].name == string.Empty){
					GUI.Button(new Rect(start.x + (Screen.width/20)*i, start.y, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", slotStyle);
				}
				if(panel[i].name != string.Empty){
					GUI.Button(new Rect(start.x + (Screen.width/20)*i, start.y, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(panel[i].name, typeof(Texture2D)) as Texture2D, slotStyle);
					// Counts show only above 1, placed toward the slot's lower right.
					if(panel[i].num > 1)
					GUI.Label(new Rect(start.x + (Screen.width/20)*i+(Screen.height/1.2f/10.9f/1.3f), start.y + (Screen.height/1.2f/10.9f/1.2f - Screen.height/17/2), start.width, start.height), panel[i].num.ToString());
				}
			}
			else{
				// Clicking an empty slot drops the whole held stack into it; with nothing held it
				// copies an empty name and count 0, so the slot stays empty.
				if(panel[i].name == string.Empty){
					if(GUI.Button(new Rect(start.x + (Screen.width/20)*i, start.y, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", sel)){
						panel[i].name = selIt.name;
						panel[i].num = selIt.num;
						panel[i].myType = selIt.myType;
						selIt.name = string.Empty;
						selIt.num = 0;
					}
				}
				else{
					// GUI.Button reports the click, and e.button tells which mouse button made it:
					// 0 is left, 1 is right.
					Event e = Event.current;
					if(GUI.Button(new Rect(start.x + (Screen.width/20)*i, start.y, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(panel[i].name, typeof(Texture2D)) as Texture2D, sel)){
						if(e.button == 0){
							// Left click with an empty hand lifts the whole stack and empties the
							// slot.
							if(selIt.name == string.Empty || selIt.name == null){
								selIt.name = panel[i].name;
								selIt.num = panel[i].num;
								selIt.myType = panel[i].myType;
								panel[i].name = string.Empty;
								panel[i].num = 0;
							}
							else{
								// Same name and both of type item merge into the slot, e.g. slot 5
								// plus held 3 gives slot 8 and an empty hand; any other pair,
								// including equal weapons or armor, is swapped.
								if(panel[i].name == selIt.name && panel[i].myType == Items.ItemType.item && panel[i].myType == selIt.myType){
									panel[i].num = panel[i].num + selIt.num;
									selIt.name = string.Empty;
									selIt.num = 0;
								}
								else{
									string storage = panel[i].name;
									int strCount = panel[i].num;
									Items.ItemType strType = panel[i].myType;
									panel[i].name = selIt.name;
									panel[i].num = selIt.num;
									panel[i].myType = selIt.myType;
									selIt.name = storage;
									selIt.num = strCount;
									selIt.myType = strType;
								}
							}
						}
						// Right click takes a single unit; from a slot of 3 with an empty hand,
						// the hand gets 1 and the slot keeps 2.
						if(e.button == 1){
							if(selIt.name == string.Empty || selIt.name == null){
								if(panel[i].num > 1){
									selIt.name = panel[i].name;
									selIt.num = 1;
									selIt.myType = panel[i].myType;
									panel[i].num = panel[i].num-1;
									
								}
								else{
									// Last unit: the held count grows by one (0 becomes 1), then
									// the slot is cleared and its type reset to item.
									selIt.name = panel[i].name;
									selIt.num = selIt.num + 1;
									selIt.myType = panel[i].myType;
									
									panel[i].name = string.Empty;
									panel[i].num = 0;
									panel[i].myType = Items.ItemType.item;
								}
							}
							else{
								// Holding the same name takes one more unit, only for item-type
								// stacks: slot 4 and hand 2 become 3 and 3, and a slot of 1 is
								// emptied; other types are left unchanged.
								if(selIt.name == panel[i].name){
									if(panel[i].num != 1){
										if(panel[i].myType == Items.ItemType.item && panel[i].myType == selIt.myType){
											selIt.num = selIt.num + 1;
											panel[i].num = panel[i].num-1;
										}
									}
									else{
										if(panel[i].myType == Items.ItemType.item && panel[i].myType == selIt.myType){
											selIt.num = selIt.num + 1;
											panel[i].name = string.Empty;
											panel[i].num = 0;
										}
									}
								}
								else{
									// A different name held swaps the whole stacks, as a left
									// click does.
									string storage = panel[i].name;
									int strCount = panel[i].num;
									Items.ItemType strType = panel[i].myType;
									panel[i].name = selIt.name;
									panel[i].num = selIt.num;
									panel[i].myType = selIt.myType;
									selIt.name = storage;
									selIt.num = strCount;
									selIt.myType = strType;
								}
							}
						}
					}
					if(panel[i].num > 1)
						GUI.Label(new Rect(start.x + (Screen.width/20)*i+(Screen.height/1.2f/10.9f/1.3f), start.y + (Screen.height/1.2f/10.9f/1.2f - Screen.height/17/2), start.width, start.height), panel[i].num.ToString());
				}
			}
		}
		if(enab){
			string box = "Инвентарь";
			if(!inv){
				box = "Крафт";
			}
			// The window spans the middle half of the screen width and Screen.height/1.2 in
			// height, starting Screen.height/8 - Screen.height/20 from the top.
			GUI.Box(new Rect(Screen.width/4, Screen.height/8 - Screen.height/20, Screen.width - Screen.width/2, Screen.height/1.2f), box);
			
			// The two tabs are slot-sized squares in the window's top-left (bag) and top-right
			// (crafting) corners.
			if(GUI.Button(new Rect(Screen.width/4, Screen.height/8 - Screen.height/20, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", invSt))
				inv = true;
			if(GUI.Button(new Rect(Screen.width/4+Screen.width - Screen.width/2 - Screen.height/1.2f/10.9f, Screen.height/8 - Screen.height/20, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", craftSt))
				inv = false;
			if(inv){
				
				// The bag grid starts one slot height below the window's top edge.
				Rect startI = new Rect(Screen.width/4+Screen.width/34, Screen.height/8 + Screen.height/1.2f/10.9f, Screen.width/25, Screen.width/25);
				int column = 0;
				int row = 0;
				// 72 slots as 8 rows of 9: the wrap below fires after ids 8, 17 and so on up to
				// 62, so id 9 lands at row 1, column 0.
				for(int id = 0; id< 72; id++){
					if(Inventor[id].name == string.Empty){
						if(GUI.Button(new Rect(startI.x + (Screen.width/20)*column, startI.y + (Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", sel)){
							Inventor[id].name = selIt.name;
							Inventor[id].num = selIt.num;
							Inventor[id].myType = selIt.myType;
							selIt.name = string.Empty;
							selIt.num = 0;
						}
					}
					// A separate check, not else, so a slot just filled by a drop above is drawn
					// with its icon in the same pass.
					if(Inventor[id].name != string.Empty){
						Event e = Event.current;
						if(GUI.Button(new Rect(startI.x + (Screen.width/20)*column, startI.y + (Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(Inventor[id].name, typeof(Texture2D)) as Texture2D, sel)){
							if(e.button == 0){
								if(selIt.name == string.Empty || selIt.name == null){
									selIt.name = Inventor[id].name;
									selIt.num = Inventor[id].num;
									selIt.myType = Inventor[id].myType;
									Inventor[id].name = string.Empty;
									Inventor[id].num = 0;
								}
								else{
									if(Inventor[id].name == selIt.name && Inventor[id].myType == Items.ItemType.item && Inventor[id].myType == selIt.myType){
										Inventor[id].num = Inventor[id].num + selIt.num;
										selIt.name = string.Empty;
										selIt.num = 0;
									}
									else{
										string storage = Inventor[id].name;
										int strCount = Inventor[id].num;
										Items.ItemType strType = Inventor[id].myType;
										Inventor[id].name = selIt.name;
										Inventor[id].num = selIt.num;
										Inventor[id].myType = selIt.myType;
										selIt.name = storage;
										selIt.num = strCount;
										selIt.myType = strType;
									}
								}
							}
							else if(e.button == 1){
								if(selIt.name == string.Empty || selIt.name == null){
									if(Inventor[id].num > 1){
										selIt.name = Inventor[id].name;
										selIt.num = 1;
										selIt.myType = Inventor[id].myType;
										Inventor[id].num = Inventor[id].num-1;
									}
									else{
										selIt.name = Inventor[id].name;
										selIt.num = selIt.num + 1;
										selIt.myType = Inventor[id].myType;
										Inventor[id].name = string.Empty;
										Inventor[id].num = 0;
									}
								}
								else{
									if(selIt.name == Inventor[id].name){
										if(Inventor[id].num != 1){
											if(Inventor[id].myType == Items.ItemType.item && Inventor[id].myType == selIt.myType){
												selIt.num = selIt.num + 1;
												Inventor[id].num = Inventor[id].num-1;
											}
										}
										else{
											if(Inventor[id].myType == Items.ItemType.item && Inventor[id].myType == selIt.myType){
												selIt.num = selIt.num + 1;
												Inventor[id].name = string.Empty;
												Inventor[id].num = 0;
											}
										}
										
									}
									else{
										string storage = Inventor[id].name;
										int strCount = Inventor[id].num;
										Items.ItemType strType = Inventor[id].myType;
										Inventor[id].name = selIt.name;
										Inventor[id].num = selIt.num;
										Inventor[id].myType = selIt.myType;
										selIt.name = storage;
										selIt.num = strCount;
										selIt.myType = strType;
										
									}
								}
							}
						}
						if(Inventor[id].num > 1)
							GUI.Label(new Rect(startI.x + (Screen.width/20)*column+(Screen.height/1.2f/10.9f/1.3f), startI.y+(Screen.height/1.2f/10.9f)*row + (Screen.height/1.2f/10.9f/1.2f - Screen.height/17/2), startI.width, startI.height), Inventor[id].num.ToString());
					}
					// After the last slot, id 71, no wrap is needed.
					column = column+1;
					if(id==8 || id == 17 || id == 26 || id == 35 || id == 44 || id == 53 || id == 62){
						column = 0;
						row = row+1;
					}
				}
				column = 0;
			}
			else
			{
				// The crafting list is shifted right by one slot size from the bag grid's origin.
				Rect startI = new Rect(Screen.height/1.2f/10.9f + Screen.width/4+Screen.width/34, Screen.height/8 + Screen.height/1.2f/10.9f, Screen.width/25, Screen.width/25);
				int column = 0;
				int row = 0;
				// Index of the last recipe drawn; -1 before any has been drawn.
				int shown = -1;
				// 16 rows, 8 at column 0 and then 8 at column 4; each row is an output cell
				// followed by three ingredient cells one stride apart, so the second block starts
				// just after the first block's fourth cell.
				for(int i = 0; i < 16; i++)
				{
					GUIStyle outputStyle = new GUIStyle();
					// The output cell gets the highlight background.
					if(column == 0 || column == 4)
						outputStyle.normal.background = selectedPanTexture;
					else
						outputStyle = sel;
					bool founded = false;
					// Starts one past the last recipe shown, from Recipes[0] on, so each row
					// shows the next craftable recipe.
					for(int k = shown+1; k < Recipes.Length; k++)
					{
						bool hasItem1 = validTest(Recipes[k].item1.name, Recipes[k]);
						bool hasItem2 = validTest(Recipes[k].item2.name, Recipes[k]);
						bool hasItem3 = validTest(Recipes[k].item3.name, Recipes[k]);
						// A recipe is craftable when the bag holds each ingredient as many times as
						// the recipe names it.
						if(hasItem1 && hasItem2 && hasItem3)
						{
							shown = k;
							founded = true;
							break;
						}
					}
					// Only the output button crafts; the ingredient icons are display-only
					// buttons.
					if(founded)
					{
						if(GUI.Button(new Rect(startI.x + (Screen.width/20)*column, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(Recipes[shown].name, typeof(Texture2D)) as Texture2D, outputStyle))
						{
							ApplyItem(Recipes[shown].item1.name,Recipes[shown].item2.name,Recipes[shown].item3.name, Recipes[shown].name, Recipes[shown].MyType);
						}
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+Screen.width/20, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(Recipes[shown].item1.name, typeof(Texture2D)) as Texture2D, sel);
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+(Screen.width/20)*2, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(Recipes[shown].item2.name, typeof(Texture2D)) as Texture2D, sel);
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+(Screen.width/20)*3, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), Resources.Load(Recipes[shown].item3.name, typeof(Texture2D)) as Texture2D, sel);
					}
					else{
						// No further craftable recipe leaves this row and every later row blank,
						// because shown no longer advances.
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", outputStyle);
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+Screen.width/20, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", sel);
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+(Screen.width/20)*2, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", sel);
						GUI.Button(new Rect(startI.x + (Screen.width/20)*column+(Screen.width/20)*3, startI.y+(Screen.height/1.2f/10.9f)*row, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f), "", sel);
					}
					row++;
					// After 8 rows the list moves to the second block.
					if(row == 8)
					{
						column = 4;
						row = 0;
					}
				}
			}
			if(selIt.num != 0){
				// Input.mousePosition counts y from the bottom, while GUI counts from the top,
				// hence Screen.height minus y; the held icon is centred on the pointer.
				Rect cursor = new Rect(Input.mousePosition.x-Screen.height/1.2f/10.9f/2, Screen.height-Input.mousePosition.y-Screen.height/1.2f/10.9f/2, Screen.height/1.2f/10.9f, Screen.height/1.2f/10.9f);
				GUI.DrawTexture(cursor, Resources.Load(selIt.name, typeof(Texture2D)) as Texture2D);
				if(selIt.num > 1)
					GUI.Label(new Rect(cursor.x + (Screen.height/1.2f/10.9f/1.3f), cursor.y + (Screen.height/1.2f/10.9f/1.2f - Screen.height/17/2), cursor.width, cursor.height), selIt.num.ToString());
			}
		}
	}
	/// <summary>
	/// True when the bag's slots of that name hold as many units as the recipe names it; the hotbar
	/// is not searched.
	/// </summary>
	bool validTest(string nam, Recipe recipe){
		// Counts how many of the three ingredient slots name nam. For item1 = item2 = "plank" and
		// item3 = "stick", "plank" needs 2, so a bag with a single plank fails.
		int need = (recipe.item1.name == nam ? 1 : 0) + (recipe.item2.name == nam ? 1 : 0) + (recipe.item3.name == nam ? 1 : 0);
		int have = 0;
		// Units are summed across every bag slot with that name, so split stacks count together.
		for(int i = 0; i< Inventor.Length; i++){
			if(Inventor[i].name != string.Empty && Inventor[i].name == nam){
				have = have + Inventor[i].num;
			}
		}
		return have >= need;
	}
	/// <summary>
	/// Adds one unit of CreatedItem to the bag, then takes one unit for each of the three
	/// ingredient names from the first bag slot holding that name.
	/// </summary>
	void ApplyItem(string nam, string nam2, string nam3, string CreatedItem, Items.ItemType itemtype){
		bool used1 = false;
		bool used2 = false;
		bool used3 = false;
		bool added = false;
		for(int i = 0; i < Inventor.Length; i++){
			// The first empty slot, or the first stackable slot of the same name, before it wins;
			// when the bag is full, nothing is added and no ingredient is used.
			if(Inventor[i].name == string.Empty && added == false){
				Inventor[i].name = CreatedItem;
				Inventor[i].myType = itemtype;
				Inventor[i].num = 1;
				added = true;
			}
			else if(Inventor[i].name == CreatedItem&& added == false && Inventor[i].myType == Items.ItemType.item){
				Inventor[i].num = Inventor[i].num+1;
				added = true;
			}
		}
		if(added == false)
			return;
		// Each name is consumed once, at its first matching slot. With nam = nam2 = "plank" and a
		// first plank slot of 3, both checks hit that slot and leave 1. With a slot of 1, the
		// first check clears its name and the second moves on to the next plank slot.
		for(int i = 0; i < Inventor.Length; i++){
			if(Inventor[i].name == nam && used1 == false){
				Inventor[i].num = Inventor[i].num-1;
				// An emptied slot keeps its myType; only its name marks it empty.
				if(Inventor[i].num <=0){
					Inventor[i].name = string.Empty;
				}
				used1 = true;
			}
			if(Inventor[i].name == nam2 && used2 == false){
				Inventor[i].num = Inventor[i].num-1;
				if(Inventor[i].num <=0){
					Inventor[i].name = string.Empty;
				}
				used2 = true;
			}
			if(Inventor[i].name == nam3 && used3 == false){
				Inventor[i].num = Inventor[i].num-1;
				if(Inventor[i].num <=0){
					Inventor[i].name = string.Empty;
				}
				used3 = true;
			}
		}
	}
	/// <summary>
	/// Counts Update calls between periodic weapon refreshes.
	/// </summary>
	int frames = 0;
	void Update(){
		// The frames counter resets when it exceeds 10, so SelectWeapon for the selected slot is
		// re-run once every twelve Update calls. Emptying or swapping that slot through the GUI
		// therefore changes the active child within twelve frames.
		if(frames > 10){
			frames = 0;
			SelectWeapon(panel[selectedPan].name);
		}
		else
			frames ++;
		if(Input.GetKeyDown(KeyCode.I)){
			enab = !enab;
		}
		// An else-if chain, so at most one of keys 1 to 9 and E is handled per frame, and E is
		// checked only when no digit was pressed.
		if(Input.GetKeyDown("1")){
			SelectWeapon(panel[0].name);
			selectedPan = 0;
		}
		else if(Input.GetKeyDown("2")){
			SelectWeapon(panel[1].name);
			selectedPan = 1;
		}
		else if(Input.GetKeyDown("3")){
			SelectWeapon(panel[2].name);
			selectedPan = 2;
		}
		else if(Input.GetKeyDown("4")){
			SelectWeapon(panel[3].name);
			selectedPan = 3;
		}
		else if(Input.GetKeyDown("5")){
			SelectWeapon(panel[4].name);
			selectedPan = 4;
		}
		else if(Input.GetKeyDown("6")){
			SelectWeapon(panel[5].name);
			selectedPan = 5;
		}
		else if(Input.GetKeyDown("7")){
			SelectWeapon(panel[6].name);
			selectedPan = 6;
		}
		else if(Input.GetKeyDown("8")){
			SelectWeapon(panel[7].name);
			selectedPan = 7;
		}
		else if(Input.GetKeyDown("9")){
			SelectWeapon(panel[8].name);
			selectedPan = 8;
		}
		else if(Input.GetKeyDown("e")){
			RaycastHit hit;
			// The pickup ray runs 20 units along the camera's forward direction.
			if(Physics.Raycast(camera.transform.position, camera.transform.forward, out hit, 20)){
				Collider hitem = hit.collider;
				// Only a collider tagged "Item" that also has an Items component is collected.
				if(hitem.tag == "Item" && hitem.GetComponent<Items>()){
					bool taken = false;
					// Scans in index order, so an empty slot at an earlier index wins over a
					// matching stack further on; stacking needs the slot's stored type to be item.
					for(int i = 0; i < panel.Length; i++){
						if(panel[i].name == string.Empty && taken == false){
							panel[i].name = hitem.GetComponent<Items>().name;
							panel[i].myType = hitem.GetComponent<Items>().myType;
							panel[i].num = 1;
							taken = true;
						}
						else if(panel[i].name == hitem.GetComponent<Items>().name && taken == false && panel[i].myType == Items.ItemType.item){
							panel[i].num = panel[i].num+1;
							taken = true;
						}
					}
					if(taken == false){
						for(int i = 0; i < Inventor.Length; i++){
							if(Inventor[i].name == string.Empty && taken == false){
								Inventor[i].name = hitem.GetComponent<Items>().name;
								Inventor[i].myType = hitem.GetComponent<Items>().myType;
								Inventor[i].num = 1;
								taken = true;
							}
							else if(Inventor[i].name == hitem.GetComponent<Items>().name && taken == false && Inventor[i].myType == Items.ItemType.item){
								Inventor[i].num = Inventor[i].num+1;
								taken = true;
							}
						}
					}
					// The object is destroyed only once it was stored; when both hotbar and bag
					// are full it stays in the scene.
					if(taken == true){
						Destroy(hitem.gameObject);
					}
				}
			}
		}
	}

	/// <summary>
	/// Only direct children are scanned; each child is active exactly when its name equals
	/// weaponName, so an empty slot name hides every child unless one is itself named empty.
	/// </summary>
	void SelectWeapon (string weaponName)
	{
		foreach (Transform weaponTransform in transform) {
			if (weaponTransform.name == weaponName) {
				weaponTransform.gameObject.SetActive (true);
			} else {
				weaponTransform.gameObject.SetActive (false);
			}
		}
	}
}
