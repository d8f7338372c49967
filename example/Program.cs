// Starts the game at TitleScene and plays typed commands: click X Y, wait N, show.
using System;
using UnityEngine;

public static class Program {
    public static void Main() {
        // Loading first installs Scenes' builder as the player's loader, which every later scene
        // change relies on.
        Scenes.Load("TitleScene");
        string line;
        while ((line = Console.ReadLine()) != null) {
            // Dropping empty entries lets runs of spaces pass, and a blank line gives no words, so
            // it is ignored without the usage message.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y)) Player.Click(x, y);
            else if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out int frames)) while (frames-- > 0) Player.Frame();
            else if (words.Length == 1 && words[0] == "show") Scenes.Show();
            else if (words.Length > 0) Console.WriteLine("commands: click X Y, wait N, show");
        }
    }
}
