// The host's part: builds the scene, starts TwinkClick and turns typed words into clicks and button presses.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Needs at least one song, since songs[0] becomes the current clip; the music is already
    /// playing when Start is sent by hand, because the stub engine never sends Start itself.
    /// </summary>
    public static TwinkClick Build(List<AudioClip> songs)
    {
        var twink = new GameObject();
        twink.AddComponent<Animator>();
        var game = twink.AddComponent<TwinkClick>();
        game.clickCountText = new TextMeshProUGUI { text = "0" };
        game.moneyCountText = new TextMeshProUGUI { text = "0" };
        game.loveCountText = new TextMeshProUGUI { text = "1x" };
        game.spendButtonText = new TextMeshProUGUI { text = "Spend - 10" };
        // A 0.2 s clip, so clickSound.isPlaying stays true for 0.2 s after each Play.
        game.clickSound = new AudioSource { clip = new AudioClip { length = 0.2f } };
        game.musicClips = songs;
        game.music = new AudioSource { clip = songs[0] };
        game.music.Play();
        twink.SendMessage("Start");
        return game;
    }

    static void Main()
    {
        var game = Build(new List<AudioClip> { new AudioClip { name = "song1", length = 3 }, new AudioClip { name = "song2", length = 3 } });
        string word;
        // Ends at end of input, when ReadLine gives null.
        while ((word = Console.ReadLine()) != null)
        {
            // Goes through SendMessage like engine input, so OnMouseDown is found by reflection
            // even if it is private.
            if (word == "click") game.gameObject.SendMessage("OnMouseDown");
            else if (word == "redeem") game.RedeemClicks();
            else if (word == "spend") game.SpendMoney();
            else if (word == "wait") System.Threading.Thread.Sleep(2100);
            else Console.WriteLine("click, redeem, spend or wait");
            // One frame per line read, unknown words included, so coroutines only advance as input
            // arrives.
            MonoBehaviour.Frame();
            Console.WriteLine($"{game.clickCountText.text} clicks, {game.moneyCountText.text} money, {game.loveCountText.text}, {game.spendButtonText.text}, {game.music.clip.name}");
        }
    }
}
