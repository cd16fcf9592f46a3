/*
 * Checks the menu scene's buttons. The rules button moves the game buttons to spare positions and
 * back, the settings button reloads the menu as a new scene, and the Batak start opens a fully
 * dealt Batak game.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace GameTests
{
    /// <summary>The menu scene (Ayarlar) as the start builds it.</summary>
    public class MenuTests
    {
        [Fact]
        public void KurallarMovesTheButtonsAndGeriBringsThemBack()
        {
            Session session = new Session("Ayarlar", 1, TextWriter.Null);
            MainMenuAnima menu = session.Scene.Get<MainMenuAnima>();
            Vector3 home = menu.IhaleBtn.transform.position;
            // The spare position must differ from the start, so the later equality shows a real
            // move.
            Assert.NotEqual(menu.TempIhale.transform.position, home);

            session.Execute("MainMenuAnima.ClickOnKurallar");
            Assert.Equal(menu.TempIhale.transform.position, menu.IhaleBtn.transform.position);
            Assert.Equal(menu.TempBatak.transform.position, menu.BatakBtn.transform.position);
            session.Execute("MainMenuAnima.ClickGeriOnKural");
            Assert.Equal(menu.AnaIhale.transform.position, menu.IhaleBtn.transform.position);
            Assert.Equal(menu.AnaBatak.transform.position, menu.BatakBtn.transform.position);
        }

        [Fact]
        public void AyarlarOpensTheMenuAgainAndStartBatakOpensBatak()
        {
            Session session = new Session("Ayarlar", 1, TextWriter.Null);
            Scenes.Scene first = session.Scene;
            session.Execute("MainMenuAnima.ClickOnAyarlar");
            // A new Scene object, not the same one, shows the menu was loaded again.
            Assert.NotSame(first, session.Scene);
            Assert.Equal("Ayarlar", session.Scene.Name);

            session.Execute("MainMenuAnima.StartBatak");
            Assert.Equal("Batak", session.Scene.Name);
            // No slot of the person's hand is 0, so all of it was dealt.
            Assert.DoesNotContain(0, session.Scene.Get<BatakSingCardControler>().MainPlayerValueofCards);
        }
    }
}
