/*
 * Checks the hover help. Entering a field with the mouse fills the form's m_Help dictionary with
 * one HtmlPage per field. A page renders its title in bold and its content in the label's font,
 * with newlines turned into br tags.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class HelpTests
    {
        [Fact]
        public void EveryFieldHasAHelpPageForTheBrowser()
        {
            using (var app = new App())
            {
                app.Open();
                // Mono's WebBrowser keeps no text, so the pages HelpShow hands it are read here.
                Ui.MouseEnter(app.Frm, "DispSetValLbl");
                var pages = app.Get<IDictionary>("m_Help").Values.Cast<HtmlPage>().ToList();
                Assert.Equal(22, pages.Count);
                // Single fails if no page or more than one page has this title.
                string html = pages.Single(p => p.Title == "Laser Current Setpoint").ToHtml();
                Assert.Contains("<p><b>Laser Current Setpoint</b></p><p>The setpoint is the desired operating current.</p>", html);
            }
        }

        [Fact]
        public void APageCarriesItsStyleTitleAndContentWithLineBreaks()
        {
            using (var lbl = new Label { Font = new Font("Arial", 9f) })
            {
                // The head's title element stays empty, and the page title appears only as the
                // bold first paragraph of the body.
                string html = new HtmlPage(lbl, "T", "one\ntwo").ToHtml();
                Assert.StartsWith("<html><head><title></title><style type=\"text/css\">", html);
                // The 9f font size of the label comes out as 9pt in the style.
                Assert.Contains("font-family: \"" + lbl.Font.Name + "\"; font-size: 9pt;", html);
                Assert.EndsWith("<body><p><b>T</b></p><p>one<br>two</p></body></html>", html);
            }
        }
    }
}
