using UnityEngine;
using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    public class MenuTests
    {
        static string Label(string path) { return Engine.FindAny(path).GetComponent<UILabel>().text; }

        [Fact]
        public void ClickedNGUIBasicButtonRunsItsOnClickMethod()
        {
            using (var play = new Play())
            {
                play.Load("NGUIBasicButton");
                GameConsole.Execute("click NGUIBasicButton");
                Assert.Equal("1", Label("CardListItem/Count"));
            }
        }

        [Fact]
        public void CardListItemCountsOnlyMagicCardsAndShortensTheRank()
        {
            using (var play = new Play())
            {
                play.Load("NGUIBasicButton");
                var row = Object.FindObjectOfType<CardListItem>();
                row.SetData(CardTypes.KindType.Unit, "Knight", "Epic");
                Assert.False(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal("E", Label("CardListItem/Rank"));
                row.SetData(CardTypes.KindType.Magic, "Fire", null);
                Assert.True(Engine.FindAny("CardListItem/Count").activeSelf);
                Assert.Equal(new[] { "Fire", "N", "1" }, new[] { Label("CardListItem/Name"), Label("CardListItem/Rank"), Label("CardListItem/Count") });
            }
        }
    }
}
