/*
 * Lets the user pick files from one folder, shows the folder and the file names in the left tree,
 * builds a converted copy in the right tree by replacing single characters with Hebrew letters,
 * and then renames the folder and files on disk to match. The two trees are kept parallel: root i
 * of the right tree and each of its children are the converted form of the same nodes in the left
 * tree, and the rename step relies on that index match. Each node holds a short name and a full
 * path in Text and ToolTipText, and the full-path checkbox swaps the two in both trees.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace HebrewFileNameFix
{
	public class Form1 : System.Windows.Forms.Form

	{
		private System.Windows.Forms.Button buttonAddFiles;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button button_ConvertNames;
		private System.Windows.Forms.TreeView treeView2;
		private System.Windows.Forms.Button button_ApplyToDisk;
		private System.Windows.Forms.Button button_QuickConvert;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button_StartOver;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		
		
		/// <summary>
		/// Running totals of folders and files renamed on disk; they grow across Apply clicks and
		/// are cleared only by the constructor and Start Over.
		/// </summary>
		private int fileChangeCount;
		private int folderChangeCount;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Selects the first table in convertText; left at -1 (no selection), every call would
			// fall into the second table's branch.
			comboBox1.SelectedIndex=0;
			folderChangeCount=0;
			fileChangeCount=0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonAddFiles = new System.Windows.Forms.Button();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button_ConvertNames = new System.Windows.Forms.Button();
			this.treeView2 = new System.Windows.Forms.TreeView();
			this.button_ApplyToDisk = new System.Windows.Forms.Button();
			this.button_QuickConvert = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button_StartOver = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// buttonAddFiles
			// 
			this.buttonAddFiles.Location = new System.Drawing.Point(0, 0);
			this.buttonAddFiles.Name = "buttonAddFiles";
			this.buttonAddFiles.Size = new System.Drawing.Size(75, 23);
			this.buttonAddFiles.TabIndex = 0;
			this.buttonAddFiles.Text = "Add Files";
			this.buttonAddFiles.UseVisualStyleBackColor = true;
			this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
			// 
			// treeView1
			// 
			this.treeView1.Location = new System.Drawing.Point(0, 29);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(314, 428);
			this.treeView1.TabIndex = 1;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(81, 6);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(93, 17);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "Show full path";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// button_ConvertNames
			// 
			this.button_ConvertNames.Location = new System.Drawing.Point(336, 2);
			this.button_ConvertNames.Name = "button_ConvertNames";
			this.button_ConvertNames.Size = new System.Drawing.Size(96, 23);
			this.button_ConvertNames.TabIndex = 3;
			this.button_ConvertNames.Text = "Convert Names";
			this.button_ConvertNames.UseVisualStyleBackColor = true;
			this.button_ConvertNames.Click += new System.EventHandler(this.button_ConvertNames_Click);
			// 
			// treeView2
			// 
			this.treeView2.LabelEdit = true;
			this.treeView2.Location = new System.Drawing.Point(336, 29);
			this.treeView2.Name = "treeView2";
			this.treeView2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.treeView2.RightToLeftLayout = true;
			this.treeView2.Size = new System.Drawing.Size(336, 428);
			this.treeView2.TabIndex = 4;
			// 
			// button_ApplyToDisk
			// 
			this.button_ApplyToDisk.Enabled = false;
			this.button_ApplyToDisk.Location = new System.Drawing.Point(464, 2);
			this.button_ApplyToDisk.Name = "button_ApplyToDisk";
			this.button_ApplyToDisk.Size = new System.Drawing.Size(89, 23);
			this.button_ApplyToDisk.TabIndex = 5;
			this.button_ApplyToDisk.Text = "Apply to disk";
			this.button_ApplyToDisk.UseVisualStyleBackColor = true;
			this.button_ApplyToDisk.Click += new System.EventHandler(this.button_ApplyToDisk_Click);
			// 
			// button_QuickConvert
			// 
			this.button_QuickConvert.Location = new System.Drawing.Point(292, 463);
			this.button_QuickConvert.Name = "button_QuickConvert";
			this.button_QuickConvert.Size = new System.Drawing.Size(65, 68);
			this.button_QuickConvert.TabIndex = 6;
			this.button_QuickConvert.Text = "Quick Convert >>>";
			this.button_QuickConvert.UseVisualStyleBackColor = true;
			this.button_QuickConvert.Click += new System.EventHandler(this.button_QuickConvert_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 463);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(286, 68);
			this.textBox1.TabIndex = 7;
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(363, 463);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBox2.Size = new System.Drawing.Size(309, 68);
			this.textBox2.TabIndex = 8;
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            "Western European",
            "OEM"});
			this.comboBox1.Location = new System.Drawing.Point(180, 2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(134, 21);
			this.comboBox1.TabIndex = 9;
			// 
			// button_StartOver
			// 
			this.button_StartOver.Location = new System.Drawing.Point(585, 2);
			this.button_StartOver.Name = "button_StartOver";
			this.button_StartOver.Size = new System.Drawing.Size(87, 23);
			this.button_StartOver.TabIndex = 10;
			this.button_StartOver.Text = "Start Over";
			this.button_StartOver.UseVisualStyleBackColor = true;
			this.button_StartOver.Click += new System.EventHandler(this.button_StartOver_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(436, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = ">>>";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(557, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = ">>>";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "*.*";
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "All files (*.*)|*.*";
			this.openFileDialog1.Multiselect = true;
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.SupportMultiDottedExtensions = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 543);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_StartOver);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button_QuickConvert);
			this.Controls.Add(this.button_ApplyToDisk);
			this.Controls.Add(this.treeView2);
			this.Controls.Add(this.button_ConvertNames);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.buttonAddFiles);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		
		/// <summary>
		/// Builds one root node for the folder of the chosen files, with one child per file; the
		/// short name is the node text and the full path is the tooltip.
		/// </summary>
		private void buttonAddFiles_Click(object sender, EventArgs e)
		{
			string[] PathArray;
			TreeNode RTmp,STmp;

			if(openFileDialog1.ShowDialog(this)==DialogResult.OK)
			{
				PathArray=openFileDialog1.FileName.Split(Path.DirectorySeparatorChar);
			
				// The second-to-last path part is the containing folder: C:\Docs\a.txt splits into
				// C:, Docs and a.txt, so the root shows Docs.
				RTmp=new TreeNode(PathArray[PathArray.Length-2]);

				// The tooltip is the path up to the last separator, C:\Docs in the example, and is
				// the folder path the apply step later renames.
				RTmp.ToolTipText=openFileDialog1.FileName.Substring(0,openFileDialog1.FileName.LastIndexOf(Path.DirectorySeparatorChar));

				// SafeFileNames and FileNames are read at the same index, so child i holds the
				// short name and the full path of the same file.
				for(int i=0;i<openFileDialog1.FileNames.Length;i++)

				{
					STmp=new TreeNode(openFileDialog1.SafeFileNames[i]);
					STmp.ToolTipText=openFileDialog1.FileNames[i];
					RTmp.Nodes.Add(STmp);
				}

				treeView1.Nodes.Add(RTmp);

				Refresh();

				// No second folder can be added until Start Over enables the button again, so the
				// trees hold one root in practice.
				buttonAddFiles.Enabled=false;
			}
		}

		/// <summary>
		/// Swapping both trees, not just the visible one, keeps the right tree's properties in the
		/// same roles as the left tree's, which the apply step depends on when it chooses which
		/// property to compare and rename.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			string TmpShowText;
			
			for(int 
				RootCounter=0;
				RootCounter<treeView1.Nodes.Count;
				RootCounter++)
				{
					TmpShowText=treeView1.Nodes[RootCounter].Text;
					
					treeView1.Nodes[RootCounter].Text=treeView1.Nodes[RootCounter].ToolTipText;
					treeView1.Nodes[RootCounter].ToolTipText=TmpShowText;

					for(int SubCounter=0;SubCounter<treeView1.Nodes[RootCounter].Nodes.Count;SubCounter++)
					{
						TmpShowText=treeView1.Nodes[RootCounter].Nodes[SubCounter].Text;

						treeView1.Nodes[RootCounter].Nodes[SubCounter].Text=treeView1.Nodes[RootCounter].Nodes[SubCounter].ToolTipText;
						treeView1.Nodes[RootCounter].Nodes[SubCounter].ToolTipText=TmpShowText;
					}
				}



			for(int 
				RootCounter=0;
				RootCounter<treeView2.Nodes.Count;
				RootCounter++)
			{
				TmpShowText=treeView2.Nodes[RootCounter].Text;
					
				treeView2.Nodes[RootCounter].Text=treeView2.Nodes[RootCounter].ToolTipText;
				treeView2.Nodes[RootCounter].ToolTipText=TmpShowText;

				for(int SubCounter=0;SubCounter<treeView2.Nodes[RootCounter].Nodes.Count;SubCounter++)
				{
					TmpShowText=treeView2.Nodes[RootCounter].Nodes[SubCounter].Text;

					treeView2.Nodes[RootCounter].Nodes[SubCounter].Text=treeView2.Nodes[RootCounter].Nodes[SubCounter].ToolTipText;
					treeView2.Nodes[RootCounter].Nodes[SubCounter].ToolTipText=TmpShowText;
				}
			}
		}

		
		/// <summary>
		/// Rebuilds the right tree from scratch on each click, converting both Text and ToolTipText
		/// of every left node, so any label edits made in the right tree are lost; renaming is
		/// enabled only after this has run.
		/// </summary>
		private void button_ConvertNames_Click(object sender, EventArgs e)
		{
			treeView2.Nodes.Clear();

			TreeNode RootTmp;
			TreeNode SubTmp;
			
			
			for(int 
				RootCounter=0;
			    RootCounter<treeView1.Nodes.Count;
				RootCounter++)
			{
				RootTmp=new TreeNode(convertText(treeView1.Nodes[RootCounter].Text));
				RootTmp.ToolTipText=convertText(treeView1.Nodes[RootCounter].ToolTipText);

				for(int SubCounter=0;SubCounter<treeView1.Nodes[RootCounter].Nodes.Count;SubCounter++)
				{
					SubTmp=new TreeNode(convertText(treeView1.Nodes[RootCounter].Nodes[SubCounter].Text));
					SubTmp.ToolTipText=convertText(treeView1.Nodes[RootCounter].Nodes[SubCounter].ToolTipText);
					RootTmp.Nodes.Add(SubTmp);
				}

				treeView2.Nodes.Add(RootTmp);
				Refresh();
			}

			button_ApplyToDisk.Enabled=true;
		}

		/// <summary>
		/// Maps each character by its numeric code through the table chosen by comboBox1;
		/// characters with no case, such as ASCII letters, digits and path separators, pass through
		/// unchanged, so the length is kept. The tables differ: code 247 becomes 'ק' with index 0
		/// and 'צ' with any other index, while code 224 changes only with index 0.
		/// </summary>
		private string convertText(string stringToConvert)
		{
			char[] charToConvert;
			charToConvert=stringToConvert.ToCharArray();

			if(comboBox1.SelectedIndex==0)
			{
				for(int i=0;i<charToConvert.Length;i++)
				{
					switch((int)charToConvert[i])
					{
						case 224:
							charToConvert[i]='א';
							break;
						case 225:
							charToConvert[i]='ב';
							break;
						case 226:
							charToConvert[i]='ג';
							break;
						case 227:
							charToConvert[i]='ד';
							break;
						case 228:
							charToConvert[i]='ה';
							break;
						case 229:
							charToConvert[i]='ו';
							break;
						case 230:
							charToConvert[i]='ז';
							break;
						case 231:
							charToConvert[i]='ח';
							break;
						case 232:
							charToConvert[i]='ט';
							break;
						case 233:
							charToConvert[i]='י';
							break;
						case 234:
							charToConvert[i]='ך';
							break;
						case 235:
							charToConvert[i]='כ';
							break;
						case 236:
							charToConvert[i]='ל';
							break;
						case 237:
							charToConvert[i]='ם';
							break;
						case 238:
							charToConvert[i]='מ';
							break;
						case 239:
							charToConvert[i]='ן';
							break;
						case 240:
							charToConvert[i]='נ';
							break;
						case 241:
							charToConvert[i]='ס';
							break;
						case 242:
							charToConvert[i]='ע';
							break;
						case 243:
							charToConvert[i]='ף';
							break;
						case 244:
							charToConvert[i]='פ';
							break;
						case 245:
							charToConvert[i]='ץ';
							break;
						case 246:
							charToConvert[i]='צ';
							break;
						case 247:
							charToConvert[i]='ק';
							break;
						case 248:
							charToConvert[i]='ר';
							break;
						case 249:
							charToConvert[i]='ש';
							break;
						case 250:
							charToConvert[i]='ת';
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// Used for every selection other than index 0, including no selection; its codes
				// lie in several separate ranges rather than one run.
				for(int i=0;i<charToConvert.Length;i++)
				{
					switch((int)charToConvert[i])
					{
						case 176:
							charToConvert[i]='ר';
							break;
						case 177:
							charToConvert[i]='ס';
							break;

						case 181:
							charToConvert[i]='ז';
							break;
						case 183:
							charToConvert[i]='ת';
							break;
						case 223:
							charToConvert[i]='ב';
							break;
						case 247:
							charToConvert[i]='צ';
							break;
						case 915:
							charToConvert[i]='ג';
							break;
						case 920:
							charToConvert[i]='י';
							break;
						case 931:
							charToConvert[i]='ה';
							break;
						case 934:
							charToConvert[i]='ט';
							break;

						case 937:
							charToConvert[i]='ך';
							break;
						case 945:
							charToConvert[i]='א';
							break;
						case 948:
							charToConvert[i]='כ';
							break;
						case 949:
							charToConvert[i]='מ';
							break;
						case 960:
							charToConvert[i]='ד';
							break;
						case 963:
							charToConvert[i]='ו';
							break;
						case 964:
							charToConvert[i]='ח';
							break;

						case 966:
							charToConvert[i]='ם';
						    break;

						case 8729:
							charToConvert[i]='ש';
							break;
						case 8734:
							charToConvert[i]='ל';
							break;

						case 8745:
							charToConvert[i]='ן';
							break;
						case 8776:
							charToConvert[i]='ק';
							break;
						case 8801:
							charToConvert[i]='נ';
							break;
						case 8804:
							charToConvert[i]='ף';
							break;

						case 8805:
							charToConvert[i]='ע';
							break;
						case 8992:
							charToConvert[i]='פ';
							break;
						case 8993:
							charToConvert[i]='ץ';
							break;
							
						default:
							break;
					}
				}
			}

			// ToCharArray gave a copy, so the input string is not changed and a new one is
			// returned.
			return new string(charToConvert);
		}

		/// <summary>
		/// Renames, for each root, the folder first and then its files. Whichever way the checkbox
		/// is set, the folder branch reads the property that holds the full path and the file
		/// branch reads the one that holds the short name, so every file rename joins a folder path
		/// with a short name.
		/// </summary>
		private void button_ApplyToDisk_Click(object sender, EventArgs e)
		{
			// The loop below stops at once when the right tree is empty, so nothing is renamed
			// before Convert Names has built it.
			string OldName=null;
			string NewName=null;

			string PathForFiles=null;

			string PrevName=null;
			string NewNameFile=null;
			bool FolderNameOk=false;
			
			//check for a folder , then rename all the files..
			for(int RootCounter=0;
				RootCounter<treeView1.Nodes.Count&&treeView2.Nodes.Count!=0;
				RootCounter++)
			{
					// Starting both names at the current folder path means that, when the folder
					// needs no rename, the files are still looked up in that same folder.
					OldName=checkBox1.Checked?treeView1.Nodes[RootCounter].Text:treeView1.Nodes[RootCounter].ToolTipText;
					NewName=OldName;
					FolderNameOk=false;

					try
					{
						if(checkBox1.Checked)
						{
							if(treeView1.Nodes[RootCounter].Text.CompareTo(treeView2.Nodes[RootCounter].Text)!=0)
							{
								OldName=treeView1.Nodes[RootCounter].Text;
								NewName=treeView2.Nodes[RootCounter].Text;
								// The folder is moved before its files, so the files are then
								// addressed under the new folder path.
								Directory.Move(OldName,NewName);
								folderChangeCount++;
							}
						}
						else
						{
							if(treeView1.Nodes[RootCounter].ToolTipText.CompareTo(treeView2.Nodes[RootCounter].ToolTipText)!=0)
							{
								OldName=treeView1.Nodes[RootCounter].ToolTipText;
								NewName=treeView2.Nodes[RootCounter].ToolTipText;
								Directory.Move(OldName,NewName);
								folderChangeCount++;
							}
						}

						FolderNameOk=true;
					}
					catch(IOException)
					{
						// Only IOException is caught here; the folder keeps its old name and
						// PathForFiles falls back to OldName so the file renames can still find
						// the files.
						MessageBox.Show("Error changing a folder name(Some system resource is holding on to it)\r\nFolder: "+OldName
							+"\r\nFile Names will be changed anyway");
					}

					if(FolderNameOk)
					{
						PathForFiles=NewName;
					}
					else
					{
						PathForFiles=OldName;
					}

					// One try covers the whole file loop, so the first failing file ends the
					// renames for the rest of this folder; files already moved stay moved and
					// counted.
					try
					{

						for(int SubCounter=0;SubCounter<treeView1.Nodes[RootCounter].Nodes.Count;SubCounter++)

						{
							if(checkBox1.Checked)
							{
								if(treeView1.Nodes[RootCounter].Nodes[SubCounter].ToolTipText.CompareTo(treeView2.Nodes[RootCounter].Nodes[SubCounter].ToolTipText)!=0)
								{
									// For example, folder C:\Docs with names a.txt and b.txt moves
									// C:\Docs\a.txt to C:\Docs\b.txt.
									PrevName=PathForFiles+Path.DirectorySeparatorChar
										+treeView1.Nodes[RootCounter].Nodes[SubCounter].ToolTipText;
									NewNameFile=PathForFiles+Path.DirectorySeparatorChar
										+treeView2.Nodes[RootCounter].Nodes[SubCounter].ToolTipText;
									File.Move(PrevName,NewNameFile);
									fileChangeCount++;
								}
							}
							else
							{
								if(treeView1.Nodes[RootCounter].Nodes[SubCounter].Text.CompareTo(treeView2.Nodes[RootCounter].Nodes[SubCounter].Text)!=0)
								{
									PrevName=PathForFiles+Path.DirectorySeparatorChar
										+treeView1.Nodes[RootCounter].Nodes[SubCounter].Text;
									NewNameFile=PathForFiles+Path.DirectorySeparatorChar
										+treeView2.Nodes[RootCounter].Nodes[SubCounter].Text;
									File.Move(PrevName,NewNameFile);
									fileChangeCount++;
								}

							}
						}
					}
					catch(IOException)
					{
						MessageBox.Show("Error changing the name of a file\r\n File: "+PrevName);
					}

					Refresh();

			}

			// Because the counters are cumulative, any earlier success disables the button here
			// even if this click renamed nothing; with no renames at all it stays enabled for
			// another try.
			if((fileChangeCount+folderChangeCount)!=0)
			{
				button_ApplyToDisk.Enabled=false;
			}

			// Reports the totals since the last Start Over, not only the renames of this click.
			MessageBox.Show(this,("Changed " + folderChangeCount+" folder names\n"+"Changed "+fileChangeCount+" file names\n"),"Applyed changes to the disk",
				MessageBoxButtons.OK);
		}

		/// <summary>
		/// Converts the left text box with the current table and puts the result on the clipboard
		/// by selecting all of it and calling Copy.
		/// </summary>
		private void button_QuickConvert_Click(object sender, EventArgs e)
		{
			textBox2.Text=convertText(textBox1.Text);
			textBox2.SelectAll();
			textBox2.Copy();
		}

		/// <summary>
		/// Returns the form to its starting state by emptying both trees, zeroing the counters and
		/// allowing a new folder to be added; the table choice in comboBox1 is kept.
		/// </summary>
		private void button_StartOver_Click(object sender, EventArgs e)
		{
			button_ApplyToDisk.Enabled=false;
			buttonAddFiles.Enabled=true;
			
			treeView2.Nodes.Clear();
			treeView1.Nodes.Clear();
			
			folderChangeCount=0;
			fileChangeCount=0;
		}

		
	}
}
