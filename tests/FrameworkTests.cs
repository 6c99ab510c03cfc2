using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    // The framework and the data as the game uses them: a window shown and hidden through SLGBasicUIWnd,
    // the language database, and a table row.
    public class FrameworkTests
    {
        public FrameworkTests()
        {
            Engine.Reset();
            Engine.RunInitializeOnLoadMethods(typeof(GUIWndLoading).Assembly);
            CLRefDataModule.Init(null);
        }

        [Fact]
        public void LoadingWindowShowsItsBarToTheEndAndHides()
        {
            GUIWndLoading.instance.ShowWndInit();
            Engine.Run(2f);
            string screen = TextScreen.Render();
            Assert.Contains("Win_Loading", screen);
            Assert.Contains("100%", screen);
            GUIWndLoading.instance.hideWnd();
            Engine.Tick(0.1f);
            Assert.DoesNotContain("Win_Loading", TextScreen.Render());
        }

        [Fact]
        public void LanguageKeysReadFromTheDatabaseAndAMissingKeyComesBackAsItself()
        {
            Assert.Equal("Initializing game…", SLGLanguageSqlite.instance.getLanguage("#game_init"));
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("#game_init"), SLGLanguageSqlite.instance.getLanguage("#game_init"));
            Assert.Equal("#no_such_key", SLGLanguageSqlite.instance.GetLanguage("#no_such_key"));
        }

        [Fact]
        public void ATableRowIsReadByItsKey()
        {
            Assert.True(CLRefDataModule.Inited);
            Actor hero = ActorTable.ActorsByKey(1001);
            Assert.Equal(1001, hero.Id);
            Assert.Equal("Actor_Name_1001", hero.Name);
        }
    }
}
