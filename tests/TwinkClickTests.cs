/*
 * xUnit builds a new instance, and so a new game, for each test, with a 1 s song "a" and a 3 s
 * song "b".
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;

public class TwinkClickTests
{
    TwinkClick game = Program.Build(new List<AudioClip> { new AudioClip { name = "a", length = 1 }, new AudioClip { name = "b", length = 3 } });

    [Fact]
    public void ClickAddsRoundedLoveAndAnimates()
    {
        // 1.6 rounds to 2, so one click shows "2".
        game.love = 1.6f;
        game.gameObject.SendMessage("OnMouseDown");
        Assert.Equal("2", game.clickCountText.text);
        Assert.Equal("Base Layer.ClickAnim", game.gameObject.GetComponent<Animator>().state);
        Assert.True(game.clickSound.isPlaying);
    }

    [Fact]
    public void RedeemTurnsClicksIntoCoinsAndClearsThem()
    {
        game.clicks = 7;
        game.RedeemClicks();
        Assert.Equal(("0", "2"), (game.clickCountText.text, game.moneyCountText.text));
    }

    [Fact]
    public void SpendRaisesLoveAndPriceOnlyWithEnoughMoney()
    {
        // The first spend pays the price of 10, giving love 1.2 and price 12; the second finds 0
        // money and changes nothing.
        game.money = 10;
        game.SpendMoney();
        game.SpendMoney();
        Assert.Equal((0, 1.2f, 12), (game.money, game.love, game.spendPrice));
        Assert.Equal(("0", "1.2x", "Spend - 12"), (game.moneyCountText.text, game.loveCountText.text, game.spendButtonText.text));
    }

    [Fact]
    public void MusicMovesOnWhenASongEndsAndWraps()
    {
        // Song "a" lasts 1 s, so "b" plays at 2.1 s; "b" lasts 3 s, so it still plays at 4.2 s and
        // has ended by 6.3 s, wrapping to "a".
        foreach (var song in new[] { "b", "b", "a" })
        {
            Thread.Sleep(2100);
            MonoBehaviour.Frame();
            Assert.Equal(song, game.music.clip.name);
        }
    }
}
