/*
 * Runs the non-public static Main of EditReadmeProg through reflection, with a game folder as its
 * only argument. It then reads the README.TXT that Main leaves in Publish_Include. One test covers
 * where that readme comes from: the game's own README, the program's Include template, or a fixed
 * placeholder. The other passes no argument and an empty argument.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace NSISPublisher.Tests
{
    public class EditReadmeTests
    {
        /// <summary>
        /// The type name carries its assembly, EditReadme, so Type.GetType can find it outside the
        /// test assembly.
        /// </summary>
        static readonly MethodInfo main = Type.GetType("NSISPublisher.EditReadmeProg, EditReadme").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        static string Run(string game)
        {
            main.Invoke(null, new object[] { new[] { game } });
            return File.ReadAllText(Path.Combine(game, "Publish_Include", "README.TXT"));
        }

        [Fact]
        public void MakesThePublishReadmeFromTheGameTheTemplateOrAPlaceholder()
        {
            string template = Path.Combine(SampleGame.ProgramFolder, "Include", "README.TXT");

            string withReadme = SampleGame.Make("README.TXT");
            Assert.Equal("README.TXT", Run(withReadme));
            // The game's README.TXT is gone after the run, so it was moved rather than copied.
            Assert.False(File.Exists(Path.Combine(withReadme, "README.TXT")));

            // A newer README in the game folder does not replace one already in Publish_Include:
            // the result is still the first content.
            File.WriteAllText(Path.Combine(withReadme, "README.TXT"), "newer");
            Assert.Equal("README.TXT", Run(withReadme));

            Assert.Equal(File.ReadAllText(template), Run(SampleGame.Make()));

            // The template is moved away only for the placeholder case and restored in finally, so
            // other tests still find it.
            File.Move(template, template + ".away");
            try
            {
                Assert.Equal("README Place Holder - Type a description of your game here.", Run(SampleGame.Make()));
            }
            finally
            {
                File.Move(template + ".away", template);
            }
        }

        [Fact]
        public void MissingOrEmptyArgumentShowsItsMessage()
        {
            Ui.Run(window =>
            {
                main.Invoke(null, new object[] { new string[0] });
                main.Invoke(null, new object[] { new[] { "" } });
                Assert.Equal(new[] { "Error", "No Game Opened" }, Ui.Dialogs.ToArray());
            });
        }
    }
}
