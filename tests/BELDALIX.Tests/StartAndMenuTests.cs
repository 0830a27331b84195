/*
 * Checks launch and the main menu. The first launch seeds the database and a second launch on the
 * same HOME leaves it as it is. Each menu button opens its screen, and back or retour_ returns to
 * MainActivity. The about panel disables the menu while it is shown. Tax and the partner page each
 * have their own check. Refusals are checked through Phone.Run directly, because Run fails the
 * test on any "refused:" screen.
 */
using System.Linq;
using StandIn;
using Xunit;

namespace BELDALIX.Tests
{
    public class StartAndMenuTests : PhoneTest
    {
        [Fact]
        public void FirstStartLoadsTheDataAndASecondStartDoesNotLoadAgain()
        {
            Assert.StartsWith("== MainActivity", Launched);
            var database = new DatabasePika();
            // These counts are the seeded rows after the first launch.
            Assert.Equal(7, database.GetItemsBus().Count());
            Assert.Equal(20, database.GetItemsCartier().Count());
            Assert.Equal(43, database.GetItemsParcourir().Count());
            Assert.Equal(3, database.GetItemsCoop().Count());

            // A second Device reuses the same HOME and database, and the bus count staying at 7
            // shows the data was not loaded twice.
            Assert.StartsWith("== MainActivity", new Device(typeof(Splash).Assembly).Launch());
            Assert.Equal(7, database.GetItemsBus().Count());
        }

        [Fact]
        public void MenuButtonsOpenTheirScreens()
        {
            Assert.StartsWith("== BeTax", Run("tap btn_taxiBe"));
            Assert.StartsWith("== MainActivity", Run("back"));
            Assert.StartsWith("== BrTax", Run("tap btn_taxiBr"));
            Assert.StartsWith("== MainActivity", Run("tap retour_"));
            Assert.StartsWith("== Tax", Run("tap btn_taxi"));
            // Tax opens with a dialog, and taps are refused while it is open, so OK must be
            // pressed before retour_.
            Assert.StartsWith("== MainActivity", Run("press OK", "tap retour_"));
            Assert.StartsWith("== Brirenex_PUB", Run("tap pub"));
        }

        [Fact]
        public void AboutPanelDisablesTheMenuUntilItIsClosed()
        {
            var shown = Run("tap btn_about_1");
            Assert.Contains("btn_about_close: Fermer", shown);
            Assert.Contains("btn_about_2: A propos", shown);
            Assert.DoesNotContain("btn_about_1", shown);
            // While the panel is shown, menu buttons print "(disabled)" and refuse taps.
            Assert.Contains("btn_taxiBe: Taxi-be (disabled)", shown);
            Assert.Contains("pub: Partenaire (disabled)", shown);
            Assert.Equal("refused: btn_taxiBe is disabled", Phone.Run("tap btn_taxiBe"));

            var hidden = Run("tap btn_about_2");
            // Hiding the panel removes FrameLayout_about from the screen and enables the menu
            // again; btn_about_close hides it the same way.
            Assert.DoesNotContain("FrameLayout_about", hidden);
            Assert.Contains("btn_about_1: A propos", hidden);
            Assert.DoesNotContain("(disabled)", hidden);

            Assert.DoesNotContain("(disabled)", Run("tap btn_about_1", "tap btn_about_close"));
        }

        [Fact]
        public void TaxShowsTheNoticeOnOpeningAndOnMessage()
        {
            const string notice = "dialog: Message | Cette fonctionalité n'est pas encore disponible dans cette version. Merci de votre compréhesion. | [OK]";
            Assert.Contains(notice, Run("tap btn_taxi"));
            // A tap is refused while the opening notice is still open; once it is dismissed,
            // btn_messag shows the same notice again.
            Assert.Equal("refused: a dialog is open", Phone.Run("tap btn_messag"));
            Assert.DoesNotContain("dialog:", Run("press OK"));
            Assert.Contains(notice, Run("tap btn_messag"));
        }

        [Fact]
        public void PartnerPageLoadsItsUrlAndQuitCloses()
        {
            // The partner page loads its fixed address into web_BRIRENEX, and btn_quit_Last closes
            // it.
            Assert.Contains("web_BRIRENEX: http://routes.example/Point/index.php?&depart=-18.900000,47.500000&arrive=Example Partners", Run("tap pub"));
            Assert.StartsWith("== MainActivity", Run("tap btn_quit_Last"));
        }
    }
}
