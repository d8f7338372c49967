// The host's part that Unity plays: it builds each scene's objects as the scripts find them
// (engine scenes are not written, so the layout lives here), runs the frames and takes typed clicks.
// The screen is 600 x 400, (0, 0) at the bottom left; UI objects stand in screen coordinates.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
    public static void Load(string scene) {
        Player.loader = Build;
        Player.Load(scene);
    }

    private static void Build(string scene) {
        if (scene == "TitleScene") TitleScene();
        else if (scene == "MainScene") MainScene();
        else if (scene == "EndScene") EndScene();
    }

    private static void TitleScene() {
        GameObject systems = Make("Systems", "Systems", 0, 0, 0, 1, 1, typeof(AudioSource), typeof(start_sc), typeof(web_mv), typeof(click_check3));
        Make("Main Camera", "MainCamera", 0, 5, -20, 1, 1, typeof(Camera), typeof(title_camera));
        Text("title_text", 300, 320, "小さな部屋からの脱出");
        Text("start_text", 300, 150, "スタート");
        Text("sozai_text", 300, 80, "使用素材");
        Press(Make("start_button", "start_button", 300, 150, 0, 160, 40, typeof(Image), typeof(Button)), systems.GetComponent<start_sc>().main_mv);
        Press(Make("sozai_button", "sozai_button", 300, 80, 0, 160, 40, typeof(Image), typeof(Button)), systems.GetComponent<web_mv>().sozai_botton);
        // the credits, where a screen point (x, y) meets (x, y + 5)
        Make("sozai1", "Untagged", 150, 255, 10, 100, 40, typeof(Collider));
        Make("sozai2", "Untagged", 450, 255, 10, 100, 40, typeof(Collider));
    }

    private static void MainScene() {
        Make("Systems", "Systems", 0, 0, 0, 1, 1, typeof(AudioSource), typeof(room_flag), typeof(message_mv), typeof(waku_move), typeof(item_list), typeof(click_check));
        GameObject camera = Make("Main Camera", "MainCamera", 0, 10, -3, 1, 1, typeof(Camera), typeof(camera_move));
        Make("UI_Camera", "UI_Camera", -300, -200, -100, 1, 1, typeof(Camera));
        // the room, seen from (0, 10, -3): a screen point (x, y) meets (x, y + 10); the door covers door_soto until it opens
        Make("door", "Door_kanagu", 200, 260, 5, 100, 200, typeof(door_open), typeof(AudioSource), typeof(Renderer), typeof(Collider));
        Make("door_soto", "Untagged", 240, 260, 20, 20, 200, typeof(Collider));
        Make("Key_S", "Key_S", 320, 210, 10, 60, 60, typeof(Renderer), typeof(Collider));
        Make("wall", "Untagged", 300, 270, 90, 600, 280, typeof(Renderer), typeof(Collider));
        // the key, seen from the key view at (20, 4, 18): a screen point (x, y) meets (x + 20, y + 4)
        Make("Key", "Key", 320, 210, 30, 20, 20, typeof(Renderer), typeof(Collider));
        Make("Key_Ef", "Key_Ef", 320, 210, 30, 20, 20, typeof(Renderer));
        // the items, before the UI camera: a screen point (x, y) meets (x - 300, y - 200)
        Make("item_key", "Item_key", -20, 165, -5, 7, 7, typeof(Renderer), typeof(Collider), typeof(item_key_move));
        Make("About_item_waku", "About_item_waku", -245, 10, -6, 200, 200, typeof(Renderer));
        Make("batu", "batu_button", -150, 100, -5, 30, 30, typeof(Renderer), typeof(Collider));
        Make("Item_waku", "Item_waku", 1000, 175, 0, 50, 50, typeof(Renderer));
        Text("message", 200, 50, "");
        Press(Make("Arrow_down", "Arrow_down", 300, 110, 0, 60, 20, typeof(Image), typeof(Button)), camera.GetComponent<camera_move>().Arrow_down_mv);
        GameObject slot = Make("item_slot1", "Untagged", 475, 375, 0, 50, 50, typeof(Image), typeof(Button), typeof(waku1));
        Press(slot, slot.GetComponent<waku1>().clickUI);
        GameObject about = Make("about_button", "Untagged", 500, 50, 0, 100, 40, typeof(Image), typeof(Button), typeof(about_click));
        Press(about, about.GetComponent<about_click>().clickUI);
        Make("white", "Untagged", 300, 200, -1, 600, 400, typeof(SpriteRenderer), typeof(white_out));
    }

    private static void EndScene() {
        Make("Systems", "Systems", 0, 0, 0, 1, 1, typeof(AudioSource), typeof(click_check2));
        Make("Main Camera", "MainCamera", 0, 0, -50, 1, 1, typeof(Camera));
        // a screen point (x, y) meets (x, y); the door stands open past 182° and swings shut
        Make("door", "Door_kanagu", 300, 200, 0, 100, 200, typeof(door_open2), typeof(AudioSource), typeof(Renderer), typeof(Collider)).transform.eulerAngles = new Vector3(0, 200, 0);
        Animator girl = Make("END_Girl", "End_girl", 300, 150, 20, 40, 100, typeof(girl_mv), typeof(Animator), typeof(Renderer)).GetComponent<Animator>();
        girl.clipEnd = new Vector3(300, 150, -20);
        girl.speed = 0.5f;
        Make("escape_text", "escape_text", 300, 340, 0, 300, 50, typeof(Renderer));
        GameObject back = Make("return_button", "return_button", 200, 60, 0, 160, 40, typeof(Image), typeof(Button), typeof(return_button_sc));
        Press(back, back.GetComponent<return_button_sc>().title_mv);
        Text("return_text", 200, 60, "タイトルへ");
        GameObject share = Make("twitter_button", "twitter_button", 400, 60, 0, 160, 40, typeof(Image), typeof(Button), typeof(twitter_button_sc));
        Press(share, share.GetComponent<twitter_button_sc>().twitter_mv);
        Text("twitter_text", 400, 60, "ツイート");
    }

    // An object at (x, y, z) of size (w, h, 1) with those components; each AudioClip field gets a clip named after it.
    private static GameObject Make(string name, string tag, float x, float y, float z, float w, float h, params Type[] components) {
        GameObject o = new GameObject(name);
        o.tag = tag;
        o.transform.position = new Vector3(x, y, z);
        o.transform.localScale = new Vector3(w, h, 1);
        foreach (Type type in components) {
            Component component = o.AddComponent(type);
            foreach (FieldInfo field in type.GetFields())
                if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip(field.Name));
        }
        return o;
    }

    private static void Text(string name, float x, float y, string words) {
        Make(name, name, x, y, 0, 160, 40, typeof(Text)).GetComponent<Text>().text = words;
    }

    private static void Press(GameObject button, Action action) {
        button.GetComponent<Button>().onClick = action;
    }

    // A line for each object with something visible, and for each camera.
    public static void Show() {
        foreach (GameObject o in GameObject.scene) {
            string shows = "";
            Renderer renderer = o.GetComponent<Renderer>();
            Image image = o.GetComponent<Image>();
            Text text = o.GetComponent<Text>();
            if (renderer is SpriteRenderer sprite && sprite.enabled) shows += " sprite alpha " + sprite.color.a.ToString("0.##");
            else if (renderer != null && renderer.enabled) shows += " renderer";
            if (image != null && image.enabled) shows += " image";
            if (text != null && text.enabled) shows += " text \"" + text.text + "\"";
            if (o.GetComponent<Camera>() != null) shows += " camera";
            Vector3 p = o.transform.position;
            if (shows != "") Console.WriteLine($"{o.name} at ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}), y {o.transform.eulerAngles.y:0.##}°:{shows}");
        }
    }
}
