/*
 * Checks WordingCtrl's CSV loading: a language column chosen by its index, quoted fields holding
 * commas, doubled quotes and line breaks, and what happens on unknown ids and missing files.
 */
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Xunit;

namespace AdminConsole.Tests
{
	public class WordingCtrlTests
	{
		[Fact]
		public void LoadFile_ReadsTheChosenLanguageColumnWithQuotedFields()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "id,Japanese,English\n100,\"日本\",\"Hello, \"\"you\"\"\nnext\"\n200,a,b\n");
			WordingCtrl words = new WordingCtrl();
			Assert.Equal(0, words.LoadFile((int)WordingCtrl.LanguageType.English, new[] { file }));
			Assert.Equal("Hello, \"you\"\nnext", words.GetWord(100));
			string text = null;
			// The ref overload reports an unknown id with a nonzero return, while the plain
			// overload throws and carries the id.
			Assert.NotEqual(0, words.GetWord(300, ref text));
			WordingException e = Assert.Throws<WordingException>(() => words.GetWord(300));
			Assert.Equal(300, e.WordId);
			Assert.NotEqual(0, new WordingCtrl().LoadFile(0, new[] { file + ".missing" }));
		}
	}
}
