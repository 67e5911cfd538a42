using System.Drawing;
using System.IO;
using System.Xml.Linq;
using Belvetra.りすにんぐついったー;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belvetra.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void 起動するとアイコンが付き閉じると位置が保存される()
		{
			File.Delete("settings.xml");
			using (var form = new MainForm())
			{
				form.Show();
				Assert.NotNull(form.notifyIcon1.Icon);
				Assert.Equal(16, form.Icon.Width);
				form.Bounds = new Rectangle(70, 80, 364, 156);
				form.Close();
			}

			var bouds = XDocument.Load("settings.xml").Root.Element("bouds");
			Assert.Equal("70", bouds.Element("X").Value);
			Assert.Equal("80", bouds.Element("Y").Value);
		}
	}
}
