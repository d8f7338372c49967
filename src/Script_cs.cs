/// <summary>
/// MonoBehaviours for a click-driven room escape game that spans a title scene, a main scene and an
/// ending scene. Most of them find the object tagged "Systems" in Start and coordinate through its
/// components. item_list holds the inventory and the enlarged-item view, waku_move the selected
/// slot, message_mv a timed message line, and room_flag shared flags. Each frame the click_check
/// classes raycast a left click and act on the hit object's name, often through SendMessage. Camera
/// and item motion steps toward target vectors every frame, and handlers change only those targets.
/// </summary>
[System.Serializable]
public class girl_mv : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Found in Start and used when anime_end reaches 1, so the ending scene needs an object tagged
    /// "Systems" that carries click_check2.
    /// </summary>
    private UnityEngine.GameObject Systems_ob;

    /// <summary>
    /// 0 is waiting, 1 means z reached -20, and 2 means the bell was sent. The value only moves
    /// forward, so the bell fires once per Start.
    /// </summary>
    public int anime_end;

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.GetComponent<UnityEngine.Animator>().enabled = true;
        this.anime_end = 0;
    }

    public virtual void Update() {
        // Compares world z exactly with -20, so the position must land on that value rather than
        // pass it. When it matches, nothing else happens this frame.
        if (this.transform.position.z == -20 && this.anime_end == 0) this.anime_end = 1;
        else if (this.anime_end == 1) {
            this.anime_end = 2;
            // Runs one frame after the z match. Component.SendMessage calls "bell" on every script
            // of the Systems object, and click_check2.bell then reveals the ending text and
            // buttons.
            this.Systems_ob.GetComponent<click_check2>().SendMessage("bell");
        }
    }

    /// <summary>
    /// Empty handler; a girl_jump message reaching it has no effect.
    /// </summary>
    public virtual void girl_jump() {}
}

/// <summary>
/// Moves and scales the inventory key icon toward one of two preset poses: the small slot pose set
/// by key_back and the enlarged pose set by key_about. item_list switches between them by message.
/// </summary>
[System.Serializable]
public class item_key_move : UnityEngine.MonoBehaviour {
    public float delta1;

    public float delta2;

    public UnityEngine.Vector3 toVector1;

    public UnityEngine.Vector3 toVector2;

    /// <summary>
    /// The starting targets equal the key_back pose, so the icon settles in its slot until
    /// key_about arrives.
    /// </summary>
    public item_key_move() {
        this.delta1 = 0.5f;
        this.delta2 = 0.05f;
        this.toVector1 = new UnityEngine.Vector3(-20, 165, -5);
        this.toVector2 = new UnityEngine.Vector3(7, 7, 7);
    }

    public virtual void Start() {}

    public virtual void Update() {
        this.moveTo();
    }

    public virtual void moveTo() {
        // localPosition steps at most delta1 * 10 = 5 units per frame. From the slot pose
        // (-20,165,-5) to the about pose (-245,10,-5) the distance is about 273, so the move takes
        // roughly 55 frames.
        this.transform.localPosition = UnityEngine.Vector3.MoveTowards(this.transform.localPosition, this.toVector1, this.delta1 * 10);
        // Scale steps 0.05 along the straight line between the scale vectors, not 0.05 per axis.
        // Going from 7 to 40 on all three axes is a distance of about 57.2, so growing takes
        // roughly 1144 frames, far longer than the move.
        this.transform.localScale = UnityEngine.Vector3.MoveTowards(this.transform.localScale, this.toVector2, this.delta2);
    }

    public virtual void key_back() {
        this.toVector1 = new UnityEngine.Vector3(-20, 165, -5);
        this.toVector2 = new UnityEngine.Vector3(7, 7, 7);
    }

    public virtual void key_about() {
        this.toVector1 = new UnityEngine.Vector3(-245, 10, -5);
        this.toVector2 = new UnityEngine.Vector3(40, 40, 40);
    }
}

/// <summary>
/// Button handler that acts on the slot currently chosen in waku_move.
/// </summary>
[System.Serializable]
public class about_click : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Systems_ob;

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
    }

    public virtual void Update() {}

    /// <summary>
    /// item_select 1 opens the enlarged key view and 99 closes it. Values 2 to 12 do nothing, and
    /// any other value, such as 0 when nothing is chosen, shows a message.
    /// </summary>
    public virtual void clickUI() {
        int temp = this.Systems_ob.GetComponent<waku_move>().item_select;
        if (temp == 1) {
            this.Systems_ob.GetComponent<item_list>().SendMessage("about_Key");
            // 99 marks the enlarged view as open. waku_mv has no slot for 99, so the selection
            // frame moves to its off position (1000,175).
            this.Systems_ob.GetComponent<waku_move>().item_select = 99;
            this.Systems_ob.GetComponent<waku_move>().SendMessage("waku_mv");
        }
        else if (temp == 2) {}
        else if (temp == 3) {}
        else if (temp == 4) {}
        else if (temp == 5) {}
        else if (temp == 6) {}
        else if (temp == 7) {}
        else if (temp == 8) {}
        else if (temp == 9) {}
        else if (temp == 10) {}
        else if (temp == 11) {}
        else if (temp == 12) {}
        else if (temp == 99) {
            // Resetting to 0 does not call waku_mv, so the frame stays at the off position that 99
            // gave it.
            this.Systems_ob.GetComponent<item_list>().SendMessage("all_back");
            this.Systems_ob.GetComponent<waku_move>().item_select = 0;
        }
        else this.Systems_ob.GetComponent<message_mv>().text_temp = "何も選択されてないよ！";
    }
}

/// <summary>
/// Main-scene camera that glides between the room view and a close-up on the object tagged Key_S,
/// writing the current view name to room_flag.room.
/// </summary>
[System.Serializable]
public class camera_move : UnityEngine.MonoBehaviour {
    public int delta1;

    public int delta2;

    public UnityEngine.Vector3 toVector1;

    public UnityEngine.Vector3 toVector2;

    /// <summary>
    /// Guards the one-time collider switch-off in moveTo. Key sets it back to false, so every new
    /// approach disables the collider again.
    /// </summary>
    public bool key_tf;

    private UnityEngine.GameObject C_Key;

    private UnityEngine.GameObject Systems_ob;

    private UnityEngine.GameObject Arrow_down_ob;

    /// <summary>
    /// The default target (0,10,-3) with no rotation is the same room view that Arrow_down_mv
    /// returns to.
    /// </summary>
    public camera_move() {
        this.delta1 = 1;
        this.delta2 = 1;
        this.toVector1 = new UnityEngine.Vector3(0, 10, -3);
        this.toVector2 = new UnityEngine.Vector3(0, 0, 0);
    }

    public virtual void Start() {
        this.C_Key = UnityEngine.GameObject.FindWithTag("Key_S");
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.Arrow_down_ob = UnityEngine.GameObject.FindWithTag("Arrow_down");
        // The down-arrow button starts hidden and unclickable. Key shows it and Arrow_down_mv
        // hides it again.
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Image>().enabled = false;
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Button>().enabled = false;
    }

    public virtual void Update() {
        this.moveTo();
    }

    public virtual void moveTo() {
        // Moves at most delta1 = 1 unit per frame. From (0,10,-3) to the close-up (20,4,18) is
        // about 29.6 units, so zooming in takes about 30 frames.
        this.transform.position = UnityEngine.Vector3.MoveTowards(this.transform.position, this.toVector1, this.delta1);
        // Euler angles move toward toVector2 by at most delta2 = 1 degree of straight-line
        // distance per frame.
        this.transform.eulerAngles = UnityEngine.Vector3.MoveTowards(this.transform.eulerAngles, this.toVector2, this.delta2);
        // When the camera passes z = 10 on its way to the close-up (target z 18), the Key_S
        // collider is switched off so raycasts no longer hit Key_S. key_tf stops this from
        // repeating every frame.
        if (!this.key_tf)
        if (this.transform.position.z > 10) {
            this.C_Key.GetComponent<UnityEngine.Collider>().enabled = false;
            this.key_tf = true;
        }
    }

    /// <summary>
    /// Down-arrow handler that restores the room-view targets, hides the arrow and lets Key_S be
    /// clicked again.
    /// </summary>
    public virtual void Arrow_down_mv() {
        this.toVector1 = new UnityEngine.Vector3(0, 10, -3);
        this.toVector2 = new UnityEngine.Vector3(0, 0, 0);
        this.Systems_ob.GetComponent<room_flag>().room = "room1";
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Image>().enabled = false;
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Button>().enabled = false;
        this.C_Key.GetComponent<UnityEngine.Collider>().enabled = true;
    }

    /// <summary>
    /// Called by click_check when Key_S is clicked. It only sets the close-up targets, shows the
    /// arrow and re-arms key_tf; moveTo performs the motion over the following frames.
    /// </summary>
    public virtual void Key() {
        this.toVector1 = new UnityEngine.Vector3(20, 4, 18);
        this.toVector2 = new UnityEngine.Vector3(25, 25, 10);
        this.Systems_ob.GetComponent<room_flag>().room = "key_up";
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Image>().enabled = true;
        this.Arrow_down_ob.GetComponent<UnityEngine.UI.Button>().enabled = true;
        this.key_tf = false;
    }
}

/// <summary>
/// Main-scene click handler. getClickObj turns a left click into a hit GameObject, and doorMv
/// reacts according to that object's name.
/// </summary>
[System.Serializable]
public class click_check : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Item_Key;

    private UnityEngine.GameObject Item_Key_Ef;

    private UnityEngine.GameObject M_Camera;

    private UnityEngine.GameObject UI_Camera;

    private UnityEngine.GameObject Door_kana;

    private UnityEngine.GameObject Systems_ob;

    private UnityEngine.GameObject Arrow_down_ob;

    public UnityEngine.AudioClip get_item_se;

    public UnityEngine.AudioClip escape_bell;

    /// <summary>
    /// Every reference is fetched by tag once. Each tag must match an object in the scene, or the
    /// later GetComponent calls hit a null reference.
    /// </summary>
    public virtual void Start() {
        this.Item_Key = UnityEngine.GameObject.FindWithTag("Key");
        this.Item_Key_Ef = UnityEngine.GameObject.FindWithTag("Key_Ef");
        this.M_Camera = UnityEngine.GameObject.FindWithTag("MainCamera");
        this.UI_Camera = UnityEngine.GameObject.FindWithTag("UI_Camera");
        this.Door_kana = UnityEngine.GameObject.FindWithTag("Door_kanagu");
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.Arrow_down_ob = UnityEngine.GameObject.FindWithTag("Arrow_down");
    }

    public virtual void Update() {
        UnityEngine.GameObject clickObj = this.getClickObj();
        // doorMv runs every frame, usually with null because there was no click, and null is
        // ignored.
        this.doorMv(clickObj);
    }

    /// <summary>
    /// The else branches belong to the name tests under the null check, so a null obj does nothing
    /// at all.
    /// </summary>
    public virtual void doorMv(UnityEngine.GameObject obj) {
        if (obj != null)
        if (obj.name == "door") this.Door_kana.GetComponent<door_open>().SendMessage("opcl");
        else if (obj.name == "Key") {
            // Picking up the key hides the scene key and its effect and disables its collider, so
            // it cannot be clicked a second time. item_list.get_Key then shows the inventory icon.
            this.Item_Key.GetComponent<UnityEngine.Renderer>().enabled = false;
            this.Item_Key.GetComponent<UnityEngine.Collider>().enabled = false;
            this.Item_Key_Ef.GetComponent<UnityEngine.Renderer>().enabled = false;
            this.Systems_ob.GetComponent<item_list>().SendMessage("get_Key");
            this.Systems_ob.GetComponent<message_mv>().text_temp = "鍵をゲットしたよ！";
            this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.get_item_se);
        }
        else if (obj.name == "Key_S") this.M_Camera.GetComponent<camera_move>().SendMessage("Key");
        else if (obj.name == "item_key") this.Systems_ob.GetComponent<message_mv>().text_temp = "これは鍵だね";
        else if (obj.name == "door_soto") {
            // Escape click: shows a message, plays escape_bell and sets room_flag.end_out.
            this.Systems_ob.GetComponent<message_mv>().text_temp = "脱出するよ！";
            this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.escape_bell);
            this.Systems_ob.GetComponent<room_flag>().end_out = true;
        }
        else if (obj.name == "batu") this.Systems_ob.GetComponent<item_list>().SendMessage("all_back");
        else {
            // While the down arrow is visible, that is, in the close-up, a click in the lowest 120
            // pixels only prints the name. It returns before the default message is set.
            if (this.Arrow_down_ob.GetComponent<UnityEngine.UI.Image>().enabled)
            if (UnityEngine.Input.mousePosition.y < 120) {
                UnityEngine.MonoBehaviour.print(obj.name);
                return;
            }
            // Any other hit object gets the default message. A click that hits nothing never
            // reaches this point, because getClickObj returns null.
            this.Systems_ob.GetComponent<message_mv>().text_temp = "そこには何もないよ！";
            UnityEngine.MonoBehaviour.print(obj.name);
        }
    }

    /// <summary>
    /// Returns null except on the frame the left button goes down. Clicks with x below 401 and y
    /// above 100 go through Camera.main into the room, but only while the enlarged view is closed;
    /// all other clicks go through the UI camera. For example, (300,200) uses the room camera,
    /// while (300,50) or (500,200) use the UI camera.
    /// </summary>
    public virtual UnityEngine.GameObject getClickObj() {
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            UnityEngine.Ray ray;
            UnityEngine.RaycastHit hit;
            if (UnityEngine.Input.mousePosition.x < 401)
            if (UnityEngine.Input.mousePosition.y > 100 && !this.Systems_ob.GetComponent<item_list>().about_on) {
                ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
                // The raycast reaches at most 100 units; a miss returns null.
                return UnityEngine.Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
            }
            ray = this.UI_Camera.GetComponent<UnityEngine.Camera>().ScreenPointToRay(UnityEngine.Input.mousePosition);
            return UnityEngine.Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
        }
        else return null;
    }
}

/// <summary>
/// Ending-scene controller. On Start it hides the escape text and the return and share buttons, and
/// bell reveals them. Clicks here are also raycast and handled by name.
/// </summary>
[System.Serializable]
public class click_check2 : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Door_kana;

    private UnityEngine.GameObject Systems_ob;

    private UnityEngine.GameObject Girl_ob;

    private UnityEngine.GameObject end_t_ob;

    private UnityEngine.GameObject return_b_ob;

    private UnityEngine.GameObject return_t_ob;

    private UnityEngine.GameObject twitter_b_ob;

    private UnityEngine.GameObject twitter_t_ob;

    public UnityEngine.AudioClip end_se1;

    public UnityEngine.AudioClip end_se2;

    public virtual void Start() {
        this.Door_kana = UnityEngine.GameObject.FindWithTag("Door_kanagu");
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.Girl_ob = UnityEngine.GameObject.FindWithTag("End_girl");
        this.end_t_ob = UnityEngine.GameObject.FindWithTag("escape_text");
        this.return_b_ob = UnityEngine.GameObject.FindWithTag("return_button");
        this.return_t_ob = UnityEngine.GameObject.FindWithTag("return_text");
        this.twitter_b_ob = UnityEngine.GameObject.FindWithTag("twitter_button");
        this.twitter_t_ob = UnityEngine.GameObject.FindWithTag("twitter_text");
        // end_se1 plays when the scene starts; end_se2 follows later in bell.
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.end_se1);
        this.end_t_ob.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.return_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = false;
        this.return_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = false;
        this.twitter_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = false;
        this.twitter_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = false;
    }

    public virtual void Update() {
        UnityEngine.GameObject clickObj = this.getClickObj();
        this.doorMv(clickObj);
    }

    public virtual void doorMv(UnityEngine.GameObject obj) {
        // Only "door" triggers an action, sending opcl to door_open2. END_Girl and any other hit
        // only print the name.
        if (obj != null)
        if (obj.name == "door") this.Door_kana.GetComponent<door_open2>().SendMessage("opcl");
        else if (obj.name == "END_Girl") UnityEngine.MonoBehaviour.print(obj.name);
        else UnityEngine.MonoBehaviour.print(obj.name);
    }

    public virtual UnityEngine.GameObject getClickObj() {
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            UnityEngine.RaycastHit hit;
            // Every click here uses Camera.main with a 100-unit ray, with no screen split as in
            // click_check.
            return UnityEngine.Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
        }
        else return null;
    }

    /// <summary>
    /// Sent by girl_mv once its z reaches -20. It plays end_se2 and enables the five UI pieces that
    /// Start hid.
    /// </summary>
    public virtual void bell() {
        this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.end_se2);
        this.end_t_ob.GetComponent<UnityEngine.Renderer>().enabled = true;
        this.return_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = true;
        this.return_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = true;
        this.twitter_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = true;
        this.twitter_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = true;
    }
}

/// <summary>
/// Title-scene click handler for the credit objects sozai1 and sozai2, each of which opens a new
/// browser window.
/// </summary>
[System.Serializable]
public class click_check3 : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Door_kana;

    private UnityEngine.GameObject Systems_ob;

    private UnityEngine.GameObject Girl_ob;

    public virtual void Start() {
        this.Door_kana = UnityEngine.GameObject.FindWithTag("Door_kanagu");
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.Girl_ob = UnityEngine.GameObject.FindWithTag("End_girl");
    }

    public virtual void Update() {
        UnityEngine.GameObject clickObj = this.getClickObj();
        this.doorMv(clickObj);
    }

    public virtual void doorMv(UnityEngine.GameObject obj) {
        // Application.ExternalEval runs the given JavaScript in the hosting web page, so these
        // clicks need the game to run inside such a page.
        if (obj != null)
        if (obj.name == "sozai1") UnityEngine.Application.ExternalEval("window.open('http://sound-material.example/m2/','_blank','width=500,height=400,menubar=yes, toolbar=yes, scrollbars=yes');");
        else if (obj.name == "sozai2") UnityEngine.Application.ExternalEval("window.open('http://music-material.example/index.html','_blank','width=500,height=400,menubar=yes, toolbar=yes, scrollbars=yes');");
        else UnityEngine.MonoBehaviour.print(obj.name);
    }

    public virtual UnityEngine.GameObject getClickObj() {
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            UnityEngine.RaycastHit hit;
            return UnityEngine.Physics.Raycast(ray, out hit, 100) ? hit.collider.gameObject : null;
        }
        else return null;
    }
}

/// <summary>
/// Inventory and enlarged-item state on the Systems object. get_item_Key and use_item_Key track the
/// key, about_on makes click_check use the UI camera, and about_items names the item currently
/// enlarged.
/// </summary>
[System.Serializable]
public class item_list : UnityEngine.MonoBehaviour {
    public bool get_item_Key;

    public bool use_item_Key;

    public bool about_on;

    /// <summary>
    /// An empty string means no item is enlarged. tmp_items briefly holds the previous item while
    /// about_Key switches to a new one.
    /// </summary>
    public string about_items;

    public string tmp_items;

    private UnityEngine.GameObject I_Key;

    private UnityEngine.GameObject about_waku;

    private UnityEngine.GameObject batu_button;

    public item_list() {
        this.about_items = string.Empty;
        this.tmp_items = string.Empty;
    }

    /// <summary>
    /// Hides the inventory key icon, the enlarged-view frame and the close button, and disables
    /// their colliders so none can be hit before it is shown.
    /// </summary>
    public virtual void Start() {
        this.get_item_Key = false;
        this.use_item_Key = false;
        this.about_on = false;
        this.about_items = string.Empty;
        this.I_Key = UnityEngine.GameObject.FindWithTag("Item_key");
        this.I_Key.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.I_Key.GetComponent<UnityEngine.Collider>().enabled = false;
        this.about_waku = UnityEngine.GameObject.FindWithTag("About_item_waku");
        this.about_waku.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.batu_button = UnityEngine.GameObject.FindWithTag("batu_button");
        this.batu_button.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.batu_button.GetComponent<UnityEngine.Collider>().enabled = false;
    }

    public virtual void Update() {}

    public virtual void get_Key() {
        this.get_item_Key = true;
        // Shows the icon only; its collider stays off until about_Key.
        this.I_Key.GetComponent<UnityEngine.Renderer>().enabled = true;
    }

    public virtual void use_Key() {
        this.use_item_Key = true;
        this.I_Key.GetComponent<UnityEngine.Renderer>().enabled = false;
    }

    /// <summary>
    /// Opens the enlarged view for the key. If another item is already enlarged, it is saved to
    /// tmp_items and sent back by select_back first. If that item is the key itself, select_back
    /// sends key_back and the key_about below replaces that target in the same call, so the icon
    /// keeps heading to the enlarged pose.
    /// </summary>
    public virtual void about_Key() {
        this.about_on = true;
        if (this.about_items == string.Empty) this.about_items = "Key";
        else {
            this.tmp_items = this.about_items;
            this.about_items = "Key";
            this.select_back();
        }
        this.about_ren();
        // The key collider is on only while the key is enlarged, so raycasts can hit the icon only
        // in this view.
        this.I_Key.GetComponent<UnityEngine.Collider>().enabled = true;
        this.I_Key.GetComponent<item_key_move>().SendMessage("key_about");
    }

    public virtual void about_ren() {
        this.about_waku.GetComponent<UnityEngine.Renderer>().enabled = true;
        this.batu_button.GetComponent<UnityEngine.Renderer>().enabled = true;
        this.batu_button.GetComponent<UnityEngine.Collider>().enabled = true;
    }

    /// <summary>
    /// Undoes about_Key and about_ren: clears both item names, hides the frame and close button,
    /// turns off the key collider and sends the icon back to its slot pose.
    /// </summary>
    public virtual void all_back() {
        this.about_on = false;
        this.about_items = string.Empty;
        this.tmp_items = string.Empty;
        this.about_waku.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.batu_button.GetComponent<UnityEngine.Renderer>().enabled = false;
        this.batu_button.GetComponent<UnityEngine.Collider>().enabled = false;
        this.I_Key.GetComponent<UnityEngine.Collider>().enabled = false;
        this.I_Key.GetComponent<item_key_move>().SendMessage("key_back");
    }

    /// <summary>
    /// Sends back the item named in tmp_items. Only "Key" has a visible effect, "item2" prints its
    /// name, and the other names do nothing.
    /// </summary>
    public virtual void select_back() {
        string tempItem = this.tmp_items;
        if (tempItem == "Key") {
            this.I_Key.GetComponent<UnityEngine.Collider>().enabled = false;
            this.I_Key.GetComponent<item_key_move>().SendMessage("key_back");
        }
        else if (tempItem == "item2") UnityEngine.MonoBehaviour.print("item2");
        else if (tempItem == "item3") {}
        else if (tempItem == "item4") {}
        else if (tempItem == "item5") {}
        else if (tempItem == "item6") {}
        else if (tempItem == "item7") {}
        else if (tempItem == "item8") {}
        else if (tempItem == "item9") {}
        else if (tempItem == "item10") {}
        else if (tempItem == "item11") {}
        else if (tempItem == "item12") {}
    }
}

/// <summary>
/// Timed single-line message shown on the UI text tagged "message". Other scripts write text_temp,
/// and Update displays it and clears it after a fixed number of frames.
/// </summary>
[System.Serializable]
public class message_mv : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject message_Text;

    /// <summary>
    /// Inbox for a new message: any non-empty value is shown on the next Update and then emptied.
    /// </summary>
    public string text_temp;

    /// <summary>
    /// Frames left before clearing. A positive value counts down, 0 clears on the next tick, and -1
    /// means idle. It starts at 0, so the first Update clears the text once.
    /// </summary>
    public int text_count;

    public message_mv()
    {
        this.text_temp = string.Empty;
    }

    public virtual void Start() {
        this.message_Text = UnityEngine.GameObject.FindWithTag("message");
        this.message_Text.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
    }

    public virtual void Update() {
        // The timer runs before text_update, so a message posted this frame starts counting down
        // on the next frame. For example, a message set at frame F gets a count of 200, the count
        // reaches 0 at F+200, and the text clears at F+201, leaving -1.
        this.text_timer();
        this.text_update();
    }

    public virtual void text_update() {
        if (this.text_temp != string.Empty) {
            this.message_Text.GetComponent<UnityEngine.UI.Text>().text = this.text_temp;
            this.text_temp = string.Empty;
            // A new message restarts the countdown even if an older one is still on screen.
            this.text_count = 200;
        }
    }

    public virtual void text_timer() {
        if (this.text_count > 0) this.text_count--;
        else if (this.text_count == 0) {
            // Clears the text once and moves to -1, so later frames do nothing.
            this.message_Text.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
            this.text_count--;
        }
    }

    /// <summary>
    /// Clears the text at once. A count of 0 makes the next text_timer tick clear it again and go
    /// idle.
    /// </summary>
    public virtual void reset_message() {
        this.message_Text.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        this.text_count = 0;
    }
}

/// <summary>
/// Return button of the ending scene: plays a sound, then loads TitleScene after a delay counted in
/// frames.
/// </summary>
[System.Serializable]
public class return_button_sc : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Systems_ob;

    public UnityEngine.AudioClip button_se;

    /// <summary>
    /// -1 means idle. title_mv sets it to 30, it drops by one each frame, and 0 loads the scene.
    /// </summary>
    private int s_count;

    public return_button_sc() {
        this.s_count = -1;
    }

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
        this.s_count = -1;
    }

    public virtual void Update() {
        this.count_m();
    }

    public virtual void title_mv() {
        this.Systems_ob.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.button_se);
        this.s_count = 30;
    }

    public virtual void count_m() {
        // Starting from 30, the count reaches 0 after 30 frames, and the load happens on frame 31.
        if (this.s_count > 0) this.s_count--;
        else if (this.s_count == 0) UnityEngine.Application.LoadLevel("TitleScene");
    }
}

/// <summary>
/// Shared flags on the Systems object. room is the view name written by camera_move, and end_out is
/// set by click_check on escape.
/// </summary>
[System.Serializable]
public class room_flag : UnityEngine.MonoBehaviour {
    public string room;

    public bool door_lock;

    public bool end_out;

    public room_flag() {
        this.room = "room1";
    }

    public virtual void Start() {
        this.room = "room1";
        this.door_lock = false;
        this.end_out = false;
    }

    public virtual void Update() {}
}

/// <summary>
/// Start button of the title scene. It uses the same frame-delay pattern as return_button_sc but
/// waits 20 frames and loads MainScene.
/// </summary>
[System.Serializable]
public class start_sc : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Systems_ob;

    public UnityEngine.AudioClip button_se;

    /// <summary>
    /// -1 means idle, main_mv sets it to 20, and 0 loads MainScene.
    /// </summary>
    public int s_count;

    public start_sc() {
        this.s_count = -1;
    }

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
    }

    public virtual void Update() {
        this.count_m();
    }

    public virtual void main_mv() {
        this.Systems_ob.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.button_se);
        this.s_count = 20;
    }

    public virtual void count_m() {
        if (this.s_count > 0) this.s_count--;
        else if (this.s_count == 0) UnityEngine.Application.LoadLevel("MainScene");
    }
}

/// <summary>
/// Title-scene camera that holds position (0,5,-20) and turns between facing forward (title_mv) and
/// facing y = 180 (sozai_mv).
/// </summary>
[System.Serializable]
public class title_camera : UnityEngine.MonoBehaviour {
    public int delta1;

    public int delta2;

    public UnityEngine.Vector3 toVector1;

    public UnityEngine.Vector3 toVector2;

    public title_camera() {
        this.delta1 = 2;
        this.delta2 = 2;
        this.toVector1 = new UnityEngine.Vector3(0, 5, -20);
        this.toVector2 = new UnityEngine.Vector3(0, 0, 0);
    }

    public virtual void Start() {}

    public virtual void Update() {
        this.moveTo();
    }

    public virtual void moveTo() {
        this.transform.position = UnityEngine.Vector3.MoveTowards(this.transform.position, this.toVector1, this.delta1);
        // Rotation steps at most 2 degrees per frame, so turning on y from 0 to 180 takes 90
        // frames.
        this.transform.eulerAngles = UnityEngine.Vector3.MoveTowards(this.transform.eulerAngles, this.toVector2, this.delta2);
    }

    public virtual void title_mv() {
        this.toVector1 = new UnityEngine.Vector3(0, 5, -20);
        this.toVector2 = new UnityEngine.Vector3(0, 0, 0);
    }

    public virtual void sozai_mv() {
        this.toVector1 = new UnityEngine.Vector3(0, 5, -20);
        this.toVector2 = new UnityEngine.Vector3(0, 180, 0);
    }
}

/// <summary>
/// Share button of the ending scene. It plays t_button_se through the Systems AudioSource and opens
/// a share window through JavaScript in the page.
/// </summary>
[System.Serializable]
public class twitter_button_sc : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Systems_ob;

    public UnityEngine.AudioClip t_button_se;

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
    }

    public virtual void Update() {}

    public virtual void twitter_mv() {
        this.Systems_ob.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.t_button_se);
        // Like click_check3, this needs the game to run inside a web page that can execute the
        // script.
        UnityEngine.Application.ExternalEval("window.open('http://twitter.com/share?url=http://escape-game.example/escape/2016/escape24U.html&text=%e9%8d%b5%e3%82%92%e8%a6%8b%e3%81%a4%e3%81%91%e3%81%a6%e8%84%b1%e5%87%ba%e6%88%90%e5%8a%9f%ef%bc%81&hashtags=%e8%84%b1%e5%87%ba%e3%82%b2%e3%83%bc%e3%83%a0,escape24U_%e5%b0%8f%e3%81%95%e3%81%aa%e9%83%a8%e5%b1%8b%e3%81%8b%e3%82%89%e3%81%ae%e8%84%b1%e5%87%ba&via=SampleDev','_blank','width=500,height=400,menubar=yes, toolbar=yes, scrollbars=yes');");
    }
}

/// <summary>
/// Places the selection frame over one of twelve inventory slots according to item_select. waku_mv
/// must be called after item_select changes, as about_click and waku1 do.
/// </summary>
[System.Serializable]
public class waku_move : UnityEngine.MonoBehaviour {
    public int item_select;

    private UnityEngine.GameObject Item_waku_ob;

    public virtual void Start() {
        this.Item_waku_ob = UnityEngine.GameObject.FindWithTag("Item_waku");
        this.item_select = 0;
        // item_select starts at 0, so the frame starts at the off position.
        this.waku_mv();
    }

    public virtual void Update() {}

    /// <summary>
    /// The slots form two columns of six rows: odd n at x 175, even n at x 225, and y = 175 - 50 *
    /// ((n - 1) / 2). Slot 5 gives (175,75) and slot 12 gives (225,-75). Any other value, including
    /// 0 and 99, places the frame at (1000,175).
    /// </summary>
    public virtual void waku_mv() {
        int tmpint = this.item_select;
        if (tmpint == 1) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, 175);
        else if (tmpint == 2) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, 175);
        else if (tmpint == 3) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, 125);
        else if (tmpint == 4) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, 125);
        else if (tmpint == 5) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, 75);
        else if (tmpint == 6) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, 75);
        else if (tmpint == 7) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, 25);
        else if (tmpint == 8) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, 25);
        else if (tmpint == 9) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, -25);
        else if (tmpint == 10) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, -25);
        else if (tmpint == 11) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(175, -75);
        else if (tmpint == 12) this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(225, -75);
        else this.Item_waku_ob.GetComponent<UnityEngine.Transform>().localPosition = new UnityEngine.Vector3(1000, 175);
    }
}

/// <summary>
/// Slot 1 button that toggles the selection of slot 1 on and off.
/// </summary>
[System.Serializable]
public class waku1 : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Systems_ob;

    public virtual void Start() {
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
    }

    public virtual void Update() {}

    public virtual void clickUI() {
        // Acts only while the key is held and not yet used. The else below belongs to the slot
        // test, so without the key a click does nothing.
        if (this.Systems_ob.GetComponent<item_list>().get_item_Key && !this.Systems_ob.GetComponent<item_list>().use_item_Key)
        if (this.Systems_ob.GetComponent<waku_move>().item_select == 1) {
            this.Systems_ob.GetComponent<waku_move>().item_select = 0;
            this.Systems_ob.GetComponent<waku_move>().SendMessage("waku_mv");
        }
        else {
            this.Systems_ob.GetComponent<waku_move>().item_select = 1;
            this.Systems_ob.GetComponent<waku_move>().SendMessage("waku_mv");
        }
    }
}

/// <summary>
/// Title-screen toggle between the title view and the credits view.
/// </summary>
[System.Serializable]
public class web_mv : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject M_Camera;

    private UnityEngine.GameObject title_ob;

    private UnityEngine.GameObject start_b_ob;

    private UnityEngine.GameObject sozai_b_ob;

    private UnityEngine.GameObject start_t_ob;

    private UnityEngine.GameObject sozai_t_ob;

    /// <summary>
    /// True while the title view is shown; it starts true.
    /// </summary>
    public bool title_f;

    private UnityEngine.GameObject Systems_ob;

    public UnityEngine.AudioClip button_se;

    public web_mv() {
        this.title_f = true;
    }

    public virtual void Start() {
        this.M_Camera = UnityEngine.GameObject.FindWithTag("MainCamera");
        this.title_ob = UnityEngine.GameObject.FindWithTag("title_text");
        this.start_b_ob = UnityEngine.GameObject.FindWithTag("start_button");
        this.sozai_b_ob = UnityEngine.GameObject.FindWithTag("sozai_button");
        this.start_t_ob = UnityEngine.GameObject.FindWithTag("start_text");
        this.sozai_t_ob = UnityEngine.GameObject.FindWithTag("sozai_text");
        this.Systems_ob = UnityEngine.GameObject.FindWithTag("Systems");
    }

    public virtual void Update() {}

    /// <summary>
    /// Each call flips title_f. Leaving the title hides the title text and the start button,
    /// relabels this button and turns the camera toward the credits. The second branch restores
    /// them and turns the camera back, and both branches play button_se.
    /// </summary>
    public virtual void sozai_botton() {
        if (this.title_f) {
            this.title_f = false;
            this.title_ob.GetComponent<UnityEngine.UI.Text>().enabled = false;
            this.start_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = false;
            this.start_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = false;
            this.sozai_t_ob.GetComponent<UnityEngine.UI.Text>().text = "タイトルへ戻る";
            this.Systems_ob.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.button_se);
            this.M_Camera.GetComponent<title_camera>().SendMessage("sozai_mv");
        }
        else {
            this.title_f = true;
            this.title_ob.GetComponent<UnityEngine.UI.Text>().enabled = true;
            this.start_b_ob.GetComponent<UnityEngine.UI.Image>().enabled = true;
            this.start_t_ob.GetComponent<UnityEngine.UI.Text>().enabled = true;
            this.sozai_t_ob.GetComponent<UnityEngine.UI.Text>().text = "使用素材";
            this.Systems_ob.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.button_se);
            this.M_Camera.GetComponent<title_camera>().SendMessage("title_mv");
        }
    }
}
