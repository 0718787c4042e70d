/*
 * Runs xUnit tests against the Form1 window through its named controls, with a fresh temporary
 * folder and a shown form for each test, both removed afterwards. Test files live in a subfolder
 * and each holds its own name as text, so a renamed file can be traced back to its source. Buttons
 * that open dialogs are clicked through Modal.Click, which answers the dialog and returns the
 * MessageBox texts. Most tests follow the same path: add files, convert names, apply to disk, then
 * check the disk and the button states. Parallel runs are disabled for the assembly, so tests that
 * use the clipboard and Application.OpenForms never run at the same time.
 */
using System;
using System.Collections.Generic;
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
			// A random name under the system temp path keeps each test's files apart from earlier
			// runs.
			tempFolder=Path.Combine(Path.GetTempPath(),Path.GetRandomFileName());
			Directory.CreateDirectory(tempFolder);
			form=new Form1();
			// The form is shown so that its controls exist and the Timer in Modal can find its
			// dialogs.
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			// Deletes recursively, including any folders the tests renamed.
			Directory.Delete(tempFolder,true);
		}

		private Control Get(string name)
		{
			return form.Controls[name];
		}

		private TreeView Tree(string name)
		{
			return (TreeView)form.Controls[name];
		}

		// Makes the folder with these files and adds them all through the Open dialog
		private string AddFiles(string folderName,params string[] fileNames)
		{
			string folder=Path.Combine(tempFolder,folderName);
			string dialogText="";
			Directory.CreateDirectory(folder);
			foreach(string fileName in fileNames)
			{
				File.WriteAllText(Path.Combine(folder,fileName),fileName);
				// Each path is quoted and followed by a space, so two files give "\"a\" \"b\" ",
				// and Trim removes the last space before the text is typed into the dialog.
				dialogText+="\""+Path.Combine(folder,fileName)+"\" ";
			}
			Modal.Click(Get("buttonAddFiles"),dialogText.Trim());
			return folder;
		}

		[Fact]
		public void Start_KeepsTheMainWindowRunning()
		{
			// Starts the built executable under mono as a separate process.
			Process program=Process.Start("mono","\""+Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"Hebrew-Filename-Fixer.exe")+"\"");
			bool ended=program.WaitForExit(4000);
			if(!ended)
			{
				program.Kill();
			}
			// The test passes only if the window is still running after four seconds, and the
			// process is killed in that case.
			Assert.False(ended);
		}

		[Fact]
		public void QuickConvert_WesternEuropean_FillsTextBox2AndClipboard()
		{
			Get("textBox1").Text="ùìåí ñôø.txt";
			((Button)Get("button_QuickConvert")).PerformClick();
			Assert.Equal("שלום ספר.txt",Get("textBox2").Text);
			// The converted text is also expected to be on the clipboard.
			Assert.Equal("שלום ספר.txt",Clipboard.GetText());
		}

		[Fact]
		public void QuickConvert_Oem_KeepsFinalAndRegularLettersApart()
		{
			((ComboBox)Get("comboBox1")).SelectedIndex=1;
			Get("textBox1").Text="Ωδφε∩≡≤⌠⌡÷ ∙∞σφ.txt";
			((Button)Get("button_QuickConvert")).PerformClick();
			Assert.Equal("ךכםמןנףפץצ שלום.txt",Get("textBox2").Text);
		}

		[Fact]
		public void AddFiles_CancelChangesNothing_OpenFillsTheTree()
		{
			// A null file list makes the dialog get Cancel, which must leave the tree empty and
			// the add button enabled.
			Modal.Click(Get("buttonAddFiles"),null);
			Assert.Empty(Tree("treeView1").Nodes);
			Assert.True(Get("buttonAddFiles").Enabled);

			string folder=AddFiles("àáâ","ùìåí.txt","plain.txt");
			TreeNode folderNode=Tree("treeView1").Nodes[0];
			Assert.Single(Tree("treeView1").Nodes);
			Assert.Equal("àáâ",folderNode.Text);
			Assert.Equal(folder,folderNode.ToolTipText);
			Assert.Equal(2,folderNode.Nodes.Count);
			foreach(TreeNode fileNode in folderNode.Nodes)
			{
				Assert.Equal(Path.Combine(folder,fileNode.Text),fileNode.ToolTipText);
				Assert.True(File.Exists(fileNode.ToolTipText));
			}
			// After one successful add, the add button stays disabled until Start Over.
			Assert.False(Get("buttonAddFiles").Enabled);
		}

		[Fact]
		public void ConvertNames_FillsTheRightTreeAndEnablesApply()
		{
			AddFiles("àáâ","ùìåí.txt","plain.txt");
			((Button)Get("button_ConvertNames")).PerformClick();
			TreeNode folderNode=Tree("treeView2").Nodes[0];
			Assert.Equal("אבג",folderNode.Text);
			Assert.Equal(Path.Combine(tempFolder,"אבג"),folderNode.ToolTipText);
			// Names without those characters, such as plain.txt, are expected to come through
			// unchanged.
			Assert.Equal(new[] { "שלום.txt","plain.txt" },new[] { folderNode.Nodes[0].Text,folderNode.Nodes[1].Text });
			Assert.True(Get("button_ApplyToDisk").Enabled);
		}

		[Fact]
		public void ApplyToDisk_RenamesTheFolderThenItsFiles()
		{
			AddFiles("àáâ","ùìåí.txt","ñôø.doc","plain.txt");
			((Button)Get("button_ConvertNames")).PerformClick();
			// Exactly one MessageBox is expected, and plain.txt does not count as a changed file
			// name.
			Assert.Equal(new[] { "Changed 1 folder names\nChanged 2 file names\n" },Modal.Click(Get("button_ApplyToDisk"),null));
			Assert.False(Directory.Exists(Path.Combine(tempFolder,"àáâ")));
			Assert.Equal("ùìåí.txt",File.ReadAllText(Path.Combine(tempFolder,"אבג","שלום.txt")));
			Assert.Equal("ñôø.doc",File.ReadAllText(Path.Combine(tempFolder,"אבג","ספר.doc")));
			Assert.True(File.Exists(Path.Combine(tempFolder,"אבג","plain.txt")));
			Assert.False(Get("button_ApplyToDisk").Enabled);
		}

		[Fact]
		public void ApplyToDisk_FolderThatCannotBeRenamed_IsReportedAndItsFilesRenamed()
		{
			string folder=AddFiles("àáâ","ùìåí.txt");
			// The target folder name already exists, and the test expects the folder rename to be
			// reported as an error.
			Directory.CreateDirectory(Path.Combine(tempFolder,"אבג","taken"));
			((Button)Get("button_ConvertNames")).PerformClick();
			List<string> shown=Modal.Click(Get("button_ApplyToDisk"),null);
			Assert.Equal(2,shown.Count);
			Assert.StartsWith("Error changing a folder name",shown[0]);
			Assert.Contains(folder,shown[0]);
			Assert.Equal("Changed 0 folder names\nChanged 1 file names\n",shown[1]);
			// The file is renamed inside the original folder, because that folder kept its old
			// name.
			Assert.True(File.Exists(Path.Combine(folder,"שלום.txt")));
		}

		[Fact]
		public void StartOver_ClearsEverythingForAnotherFolder()
		{
			AddFiles("àáâ","ùìåí.txt");
			((Button)Get("button_ConvertNames")).PerformClick();
			// Start Over is checked after a full apply, not only after an add.
			Modal.Click(Get("button_ApplyToDisk"),null);
			((Button)Get("button_StartOver")).PerformClick();
			Assert.Empty(Tree("treeView1").Nodes);
			Assert.Empty(Tree("treeView2").Nodes);
			Assert.True(Get("buttonAddFiles").Enabled);
			Assert.False(Get("button_ApplyToDisk").Enabled);

			AddFiles("ãä","ñôø.doc");
			((Button)Get("button_ConvertNames")).PerformClick();
			Assert.Equal(new[] { "Changed 1 folder names\nChanged 1 file names\n" },Modal.Click(Get("button_ApplyToDisk"),null));
			Assert.True(File.Exists(Path.Combine(tempFolder,"דה","ספר.doc")));
		}

		[Fact]
		public void ShowFullPath_SwapsEveryNode_AndApplyStillRenamesFiles()
		{
			string folder=AddFiles("àáâ","ùìåí.txt","plain.txt");
			CheckBox showFullPath=(CheckBox)Get("checkBox1");
			TreeNode folderNode=Tree("treeView1").Nodes[0];
			showFullPath.Checked=true;
			Assert.Equal(folder,folderNode.Text);
			Assert.Equal(Path.Combine(folder,"ùìåí.txt"),folderNode.Nodes[0].Text);
			Assert.Equal(Path.Combine(folder,"plain.txt"),folderNode.Nodes[1].Text);
			showFullPath.Checked=false;
			Assert.Equal("àáâ",folderNode.Text);
			Assert.Equal("ùìåí.txt",folderNode.Nodes[0].Text);

			// Convert and apply run while full paths are shown, and the files must still be
			// renamed on disk.
			showFullPath.Checked=true;
			((Button)Get("button_ConvertNames")).PerformClick();
			Assert.Equal(new[] { "Changed 1 folder names\nChanged 1 file names\n" },Modal.Click(Get("button_ApplyToDisk"),null));
			Assert.True(File.Exists(Path.Combine(tempFolder,"אבג","שלום.txt")));
		}
	}
}
