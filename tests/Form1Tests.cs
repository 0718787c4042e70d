using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

namespace HebrewFileNameFix.Tests
{
	public class Form1Tests : IDisposable
	{
		private string tempFolder;
		private Form1 form;

		public Form1Tests()
		{
			tempFolder=Path.Combine(Path.GetTempPath(),Path.GetRandomFileName());
			Directory.CreateDirectory(tempFolder);
			form=new Form1();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(tempFolder,true);
		}

		private Control Get(string name)
		{
			return form.Controls[name];
		}

		[Fact]
		public void Start_KeepsTheMainWindowRunning()
		{
			Process program=Process.Start("mono","\""+Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"Hebrew-Filename-Fixer.exe")+"\"");
			bool ended=program.WaitForExit(4000);
			if(!ended)
			{
				program.Kill();
			}
			Assert.False(ended);
		}

		[Fact]
		public void QuickConvert_WesternEuropean_FillsTextBox2AndClipboard()
		{
			Get("textBox1").Text="ùìåí ñôø.txt";
			((Button)Get("button4")).PerformClick();
			Assert.Equal("שלום ספר.txt",Get("textBox2").Text);
			Assert.Equal("שלום ספר.txt",Clipboard.GetText());
		}
	}
}
