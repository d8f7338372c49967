// Each job played through the example's scenes, then the rules the jobs rest on.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time (parallelization is off for the assembly) because they all share static
/// state: the scene list, Player.loader, Input and the process-wide Console output. xUnit builds a
/// fresh instance for each test, so the constructor runs before every test.
/// </summary>
public class JobTests {
    /// <summary>
    /// Gathers every "load:", "sound:" and "eval:" line written by the stubs. It grows for the
    /// whole test, so Contains checks see everything since the test began.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public JobTests() {
        System.Console.SetOut(this.output);
    }

    private string Output { get { return this.output.ToString(); } }

    /// <summary>
    /// Runs exactly that many Player.Frame calls; zero or a negative count runs none. Each frame
    /// runs every Update, moves Animators, then loads any level set during it.
    /// </summary>
    private static void Wait(int frames) {
        while (frames-- > 0) Player.Frame();
    }

    private static GameObject Find(string tag) {
        return GameObject.FindWithTag(tag);
    }

    /// <summary>
    /// Each scene makes one object tagged "Systems" that carries its controller scripts.
    /// </summary>
    private static T Systems<T>() where T : Component {
        return Find("Systems").GetComponent<T>();
    }

    // The message bar, once message_mv has shown what was set.
    private static string Message() {
        // Each call uses up a frame, which counts toward any timeout the test is measuring.
        Wait(1);
        return Find("message").GetComponent<Text>().text;
    }

    // The scene loads on the last of those frames, not before.
    private void LoadsAfter(int frames, string scene) {
        // Player.Frame loads a pending level at the end of the frame that set it. The count
        // therefore starts after the frame the triggering click already ran. The scene must not
        // have been loaded earlier in the test, since Output keeps all earlier lines.
        Wait(frames - 1);
        Assert.DoesNotContain("load: " + scene, this.Output);
        Wait(1);
        Assert.Contains("load: " + scene, this.Output);
    }

    // From the room: to the key view, and the key picked up.
    private static void GetKey() {
        // The point meets (320, 210) in the room. Key_S at z 10 is hit before the Key at z 30,
        // because the nearest box wins. Forty frames bring the camera to the key view.
        Player.Click(320, 200);
        Wait(40);
        // From the key view, (300, 206) meets (320, 210). Key is 12 in front, and Key_S at z 10
        // now lies behind the camera.
        Player.Click(300, 206);
    }

    // The key got, back in the room, and selected in its slot.
    private static void KeyInHand() {
        GetKey();
        // Presses Arrow_down at (300, 110), whose Image is on only in the key view.
        Player.Click(300, 110);
        Wait(40);
        // Presses item_slot1.
        Player.Click(475, 375);
    }

    [Fact]
    public void CreditsButtonTurnsToTheCreditsAndBack() {
        Scenes.Load("TitleScene");
        // Presses sozai_button at (300, 80, 160 x 40); a second press at the same spot turns back.
        Player.Click(300, 80);
        Wait(100);
        Assert.Equal(180, Find("MainCamera").transform.eulerAngles.y);
        Assert.False(Find("title_text").GetComponent<Text>().enabled);
        Assert.False(Find("start_button").GetComponent<Image>().enabled);
        Assert.Equal("タイトルへ戻る", Find("sozai_text").GetComponent<Text>().text);
        Player.Click(300, 80);
        Wait(100);
        Assert.Equal(0, Find("MainCamera").transform.eulerAngles.y);
        Assert.True(Find("title_text").GetComponent<Text>().enabled);
        Assert.Equal("使用素材", Find("sozai_text").GetComponent<Text>().text);
    }

    [Fact]
    public void CreditsOpenTheMaterialSites() {
        Scenes.Load("TitleScene");
        Player.Click(300, 80);
        // The point meets (150, 255), the centre of sozai1; (450, 250) likewise meets sozai2.
        Player.Click(150, 250);
        Assert.Contains("eval: window.open('http://sound-material.example/m2/'", this.Output);
        Player.Click(450, 250);
        Assert.Contains("eval: window.open('http://music-material.example/index.html'", this.Output);
    }

    [Fact]
    public void StartLoadsTheRoomTwentyFramesLater() {
        Scenes.Load("TitleScene");
        Player.Click(300, 150);
        Assert.Contains("sound: button_se", this.Output);
        // Counted from the frame after the click's own frame.
        LoadsAfter(20, "MainScene");
        Assert.NotNull(Find("Door_kanagu").GetComponent<door_open>());
    }

    [Fact]
    public void WallSaysNothingIsThereUntilTheMessageClears() {
        Scenes.Load("MainScene");
        // The point meets (100, 310), inside the wall's box (x 0 to 600, y 130 to 410) and outside
        // the door and Key_S.
        Player.Click(100, 300);
        Assert.Equal("そこには何もないよ！", Message());
        // Trace: the click frame, one frame for Message, 199 waits and one more Message make 202
        // frames with the text shown. The next frame clears it.
        Wait(199);
        Assert.Equal("そこには何もないよ！", Message());
        Assert.Equal("", Message());
    }

    [Fact]
    public void KeyViewAndTheDownArrowBack() {
        Scenes.Load("MainScene");
        Assert.False(Find("Arrow_down").GetComponent<Image>().enabled);
        Player.Click(320, 200);
        Wait(40);
        Vector3 view = Find("MainCamera").transform.position;
        // Tuple equality needs the camera exactly at the view, not merely near it, after 40
        // frames.
        Assert.Equal((20f, 4f, 18f), (view.x, view.y, view.z));
        Assert.Equal("key_up", Systems<room_flag>().room);
        Assert.True(Find("Arrow_down").GetComponent<Image>().enabled);
        Player.Click(300, 110);
        Wait(40);
        Vector3 room = Find("MainCamera").transform.position;
        Assert.Equal((0f, 10f, -3f), (room.x, room.y, room.z));
        Assert.Equal("room1", Systems<room_flag>().room);
        Assert.True(Find("Key_S").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void KeyIsPickedUp() {
        Scenes.Load("MainScene");
        GetKey();
        Assert.Contains("sound: get_item_se", this.Output);
        Assert.False(Find("Key").GetComponent<Renderer>().enabled);
        Assert.False(Find("Key").GetComponent<Collider>().enabled);
        Assert.False(Find("Key_Ef").GetComponent<Renderer>().enabled);
        Assert.True(Systems<item_list>().get_item_Key);
        Assert.True(Find("Item_key").GetComponent<Renderer>().enabled);
        Assert.Equal("鍵をゲットしたよ！", Message());
    }

    [Fact]
    public void ItemSlotSelectsTheKeyOnceItIsGot() {
        Scenes.Load("MainScene");
        // With no key yet, the slot leaves item_select at 0.
        Player.Click(475, 375);
        Assert.Equal(0, Systems<waku_move>().item_select);
        GetKey();
        Player.Click(475, 375);
        Assert.Equal(1, Systems<waku_move>().item_select);
        // An item x of 175 shows at screen 175 + 300 = 475, over the slot. The value 1000 puts the
        // frame past the 600-wide screen.
        Assert.Equal(175, Find("Item_waku").transform.localPosition.x);
        Player.Click(475, 375);
        Assert.Equal(0, Systems<waku_move>().item_select);
        Assert.Equal(1000, Find("Item_waku").transform.localPosition.x);
    }

    [Fact]
    public void AboutShowsTheKeyAndPutsItBack() {
        Scenes.Load("MainScene");
        Player.Click(500, 50);
        Assert.Equal("何も選択されてないよ！", Message());
        GetKey();
        Player.Click(475, 375);
        Player.Click(500, 50);
        Assert.True(Systems<item_list>().about_on);
        // item_select reads 99 while the about panel is open.
        Assert.Equal(99, Systems<waku_move>().item_select);
        Assert.True(Find("batu_button").GetComponent<Renderer>().enabled);
        Wait(60);
        // The point meets (-245, 10), the centre of About_item_waku, after 60 frames.
        Player.Click(55, 210);
        Assert.Equal("これは鍵だね", Message());
        // The point meets (-150, 100), the centre of batu.
        Player.Click(150, 300);
        Assert.False(Systems<item_list>().about_on);
        Assert.False(Find("batu_button").GetComponent<Collider>().enabled);
        Player.Click(500, 50);
        Assert.Equal(0, Systems<waku_move>().item_select);
        Assert.Equal("", Systems<message_mv>().text_temp);
    }

    [Fact]
    public void DoorUnlocksWithTheKeyThenOpensAndCloses() {
        Scenes.Load("MainScene");
        // The point meets (200, 260), the middle of the door.
        Player.Click(200, 250);
        Assert.Equal("鍵がかかっているね……", Message());
        Assert.Contains("sound: door_nock_se", this.Output);
        KeyInHand();
        Player.Click(200, 250);
        Assert.Equal("鍵を開けたよ！", Message());
        Assert.True(Systems<room_flag>().door_lock);
        Assert.True(Systems<item_list>().use_item_Key);
        Assert.Equal(0, Systems<waku_move>().item_select);
        Player.Click(200, 250);
        Assert.Equal("ドアを開けたよ！", Message());
        Wait(30);
        Assert.Equal(120, Find("Door_kanagu").transform.localEulerAngles.y);
        Player.Click(200, 250);
        Assert.Equal("ドアを閉めたよ！", Message());
        Wait(30);
        Assert.Equal(0, Find("Door_kanagu").transform.localEulerAngles.y);
    }

    [Fact]
    public void EscapeFadesToWhiteThenWaitsThirtyFramesForTheEnd() {
        Scenes.Load("MainScene");
        KeyInHand();
        Player.Click(200, 250);
        Player.Click(200, 250);
        Wait(30);
        // The door turned to 120° has a half width of (50 + 0.87) / 2 ≈ 25.4, covering x 174.6 to
        // 225.4. The ray at x 240 therefore passes it and reaches door_soto at z 20.
        Player.Click(240, 250);
        Assert.Equal("脱出するよ！", Systems<message_mv>().text_temp);
        Assert.Contains("sound: escape_bell", this.Output);
        Assert.True(Systems<room_flag>().end_out);
        SpriteRenderer white = GameObject.scene.Find(o => o.name == "white").GetComponent<SpriteRenderer>();
        Assert.True(white.color.a > 0);
        while (white.color.a < 1) Wait(1);
        LoadsAfter(30, "EndScene");
    }

    [Fact]
    public void EndDoorSwingsShutAndTheBellShowsTheEnd() {
        Scenes.Load("EndScene");
        Assert.False(Find("return_button").GetComponent<Image>().enabled);
        Wait(15);
        Assert.Equal(180, Find("Door_kanagu").transform.localEulerAngles.y);
        Assert.Contains("sound: door_close_se", this.Output);
        // The end camera meets screen points unchanged, so this is the door's centre.
        Player.Click(300, 200);
        Wait(40);
        Assert.Equal(0, Find("Door_kanagu").transform.localEulerAngles.y);
        Player.Click(300, 200);
        Wait(40);
        Assert.Equal(180, Find("Door_kanagu").transform.localEulerAngles.y);
        // The girl ends at the clipEnd that Scenes gives her Animator.
        Assert.Equal(-20, Find("End_girl").transform.position.z);
        Assert.Contains("sound: end_se2", this.Output);
        Assert.True(Find("escape_text").GetComponent<Renderer>().enabled);
        Assert.True(Find("return_button").GetComponent<Image>().enabled);
        Assert.True(Find("twitter_text").GetComponent<Text>().enabled);
    }

    [Fact]
    public void ReturnLoadsTheTitleThirtyFramesLater() {
        Scenes.Load("EndScene");
        // Click presses only a Button whose Image is on, and return_button's Image is off at load.
        // The waiting frames come before the press.
        Wait(100);
        Player.Click(200, 60);
        Assert.Contains("sound: button_se", this.Output);
        LoadsAfter(30, "TitleScene");
    }

    [Fact]
    public void ShareOpensTheSharePage() {
        Scenes.Load("EndScene");
        Wait(100);
        Player.Click(400, 60);
        Assert.Contains("sound: t_button_se", this.Output);
        Assert.Contains("eval: window.open('http://twitter.com/share?", this.Output);
    }

    [Fact]
    public void RoomRules() {
        Scenes.Load("MainScene");
        // a click in the item panel goes to the UI camera, not to the wall
        Player.Click(450, 250);
        Assert.Equal("", Message());
        // door_soto stands behind the shut door
        Player.Click(240, 250);
        Assert.False(Systems<room_flag>().end_out);
        // the slot won't select a key that is used up
        KeyInHand();
        // Unlocking sets use_item_Key, so the next slot press selects nothing.
        Player.Click(200, 250);
        Player.Click(475, 375);
        Assert.Equal(0, Systems<waku_move>().item_select);
    }
}
