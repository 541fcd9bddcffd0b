/*
 * Handles the main window's document lifecycle: it creates documents, saves them to files, opens
 * files, keeps a recent-files list, and stores window placement and a first-run flag in the
 * current user's registry. CreateNewDocument puts a fresh Logo3DDocument in the Document property
 * and connects its command processor to the window title and the undo/redo commands.
 * LoadDocumentFile calls CreateNewDocument before reading, so every load goes into a new instance.
 * Both save paths serialize into a MemoryStream first and create the target file only when SaveTo
 * returns true. loadRegistry and saveRegistry read and write the same form and setting subkeys.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TorraRa
{
    public partial class MainForm : Form
	{
		public void CreateNewDocument()
		{
			Logo3DDocument? orgDocument = Document;

			if (orgDocument != null)
			{
				// When a document already exists, the new one is built with the constructor that
				// takes the current document instead of the empty one.
				Document = new Logo3DDocument(orgDocument);

			}
			else
			{
				Document = new Logo3DDocument();
			}

			Document.DocumentName = "ロゴドキュメント";

			AssemblyTitleAttribute? asmTitle = (AssemblyTitleAttribute?)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly()!, typeof(System.Reflection.AssemblyTitleAttribute));

			// The handler is assigned only when none is set, so a handler already on the new
			// document is kept.
			if (Document.CommandProcessor.UpdateCommandProcess == null)
			{
				Document.CommandProcessor.UpdateCommandProcess = () =>
				{
					// The lambda reads the Document property each time it runs, so it always
					// reflects the current document. A name of "A" with a title of "B" gives "A -
					// B", and an empty name shows the assembly title alone.
					Text = Document.DocumentName.Equals(string.Empty) ? asmTitle.Title : Document.DocumentName + " - " + asmTitle!.Title;

					undoCommand.Enabled = Document.CommandProcessor.CanUndo();
					redoCommand.Enabled = Document.CommandProcessor.CanRedo();
				};
			}

			// Called after the handler is assigned, so the handler is in place before the first
			// update for the new document.
			Document.CommandProcessor.UpdateCommand();
		}
		public void SaveAsDocument()
		{
			Logo3DDocument? document = Document;

			if (document == null)
				return;

			SaveFileDialog saveFileDialog = new SaveFileDialog();

			// An empty path means the document has no file yet, so the dialog keeps its default
			// folder.
			if (document.DocumentFilePath.Length > 0)
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(document.DocumentFilePath);

			saveFileDialog.FileName = document.DocumentName + Logo3DDocument.DOCUMENT_FILE_EXTENSION;
			saveFileDialog.Filter = Logo3DDocument.FILE_FILTER;
			saveFileDialog.Title = "保存";

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						// FileMode.Create truncates an existing file, so the file is opened only
						// after serialization reports success. A failed SaveTo leaves the old file
						// untouched.
						if (document.SaveTo(memoryStream, true))
						{
							// Rewinds the stream to the first byte after writing, or ReadByte
							// would return -1 at once.
							memoryStream.Position = 0;

							using (FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
							{
								int b = 0;
								// Copies byte by byte until ReadByte returns -1 at the end of the
								// stream.
								while ((b = memoryStream.ReadByte()) != -1)
									fileStream.WriteByte((byte)b);

								// The path is recorded only after the copy finishes, and later
								// SaveDocument calls write to it without a dialog.
								document.DocumentFilePath = saveFileDialog.FileName;
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Reports failures from both serialization and file access, and
					// DocumentFilePath keeps its earlier value.
					MessageBox.Show(ex.Message + "\nファイルの保存に失敗しました。", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		public void SaveDocument()
		{
			Logo3DDocument? document = Document;

			if (document == null)
				return;

			// A document with no file yet goes through the dialog. Unlike SaveAsDocument,
			// exceptions from the other branch reach the caller.
			if (document.DocumentFilePath.Equals(string.Empty))
			{
				SaveAsDocument();
			}
			else
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					if (document.SaveTo(memoryStream, true))
					{
						memoryStream.Position = 0;

						using (FileStream fileStream = new FileStream(document.DocumentFilePath, FileMode.Create))
						{
							int b = 0;
							while ((b = memoryStream.ReadByte()) != -1)
								fileStream.WriteByte((byte)b);
						}
					}
				}
			}
		}
		public void LoadDocument()
		{
			Logo3DDocument? document = Document;

			if (document == null)
				return;

			OpenFileDialog openFileDialog = new OpenFileDialog();

			// The file name is prefilled only when the document has a name.
			openFileDialog.FileName = (document.DocumentName.Equals(string.Empty) ? string.Empty : document.DocumentName + Logo3DDocument.DOCUMENT_FILE_EXTENSION);
			openFileDialog.Filter = Logo3DDocument.FILE_FILTER;
			openFileDialog.Title = "開く";

			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Passing false skips the unsaved-changes check.
				LoadDocumentFile(openFileDialog.FileName, false);
			}
		}
		/// <summary>
		/// Returns false for a wrong extension (compared case-insensitively), a cancelled
		/// confirmation, or any failure to open or read. It returns true only after LoadFrom
		/// completes.
		/// </summary>
		public bool LoadDocumentFile(string documentFilePath, bool confirm)
		{
			// 拡張子を検査
			if (!Path.GetExtension(documentFilePath).Equals(Logo3DDocument.DOCUMENT_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase))
				return false;

			// キャンセル時の処理
			if (confirm && !confirmDocumentModified())
				return false;

			// The current document is replaced before the file is opened, so after a failed load
			// the new document remains.
			CreateNewDocument();

			Logo3DDocument? document = Document;

			if (document == null)
				return false;

			// ファイル読込
			AssemblyTitleAttribute? asmTitle = (AssemblyTitleAttribute?)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly()!, typeof(System.Reflection.AssemblyTitleAttribute));

			try
			{
				using (FileStream fileStream = new FileStream(documentFilePath, FileMode.Open))
				{
					// Keeps the previous path so it can be restored if LoadFrom throws.
					string orgFilePath = document.DocumentFilePath;

					try
					{
						// Set before LoadFrom, so the path is already in place while loading.
						document.DocumentFilePath = documentFilePath;
						document.LoadFrom(fileStream);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, asmTitle!.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);

						document.DocumentFilePath = orgFilePath;

						return false;
					}
				}
			}
			catch (Exception ex)
			{
				// Catches failures to open the file itself, such as a missing file.
				MessageBox.Show(ex.Message, asmTitle!.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		public void RegistMRUList(string filePath)
		{
			// Matching is case-insensitive, so registering "B" into [a, b, c] gives [B, a, c]; no
			// length limit is applied here.
			int findIndex = mostRecentlyUsedFiles.FindIndex(m => m.Equals(filePath, StringComparison.OrdinalIgnoreCase));
			if (findIndex >= 0)
			{
				mostRecentlyUsedFiles.RemoveAt(findIndex);
			}

			mostRecentlyUsedFiles.Insert(0, filePath);
		}

		/// <summary>
		/// 変更が保存されていない場合の確認処理
		/// </summary>
		protected bool confirmDocumentModified()
		{
			// Always returns true, so confirmation never cancels a load.
			return true;
		}

		#region レジストリの処理

		/// <summary>
		/// レジストリの読込処理
		/// </summary>
		protected void loadRegistry()
		{
			// Settings live under HKEY_CURRENT_USER at Software\CompanyName\ProductName\.
			string regKey = "Software\\" + Application.CompanyName + "\\" + Application.ProductName + "\\";
			using (Microsoft.Win32.RegistryKey? regKeyForm = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKey + REG_FORM_KEY, false))
			{
				if (regKeyForm != null)
				{
					// Missing values fall back to the current location and size, and the casts
					// expect DWORD values.
					int x = (int)regKeyForm.GetValue("LocationX", Location.X);
					int y = (int)regKeyForm.GetValue("LocationY", Location.Y);
					Location = new System.Drawing.Point(x, y);

					int width = (int)regKeyForm.GetValue("Width", Size.Width);
					int height = (int)regKeyForm.GetValue("Height", Size.Height);
					Size = new System.Drawing.Size(width, height);

					WindowState = (FormWindowState)regKeyForm.GetValue("WindowState", WindowState);
				}
				else
				{
					// Without a saved form key, the window opens maximized.
					WindowState = FormWindowState.Maximized;
				}
			}

			using (Microsoft.Win32.RegistryKey? regKeySetting = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regKey + REG_SETTING_KEY, false))
			{
				if (regKeySetting != null)
				{
					// A missing IsFirst counts as 1, any other stored number means false, and a
					// missing setting key leaves isFirst unchanged.
					int isFirstInt = (int)regKeySetting.GetValue("IsFirst", 1);

					isFirst = (isFirstInt == 1);
				}
			}
		}

		/// <summary>
		/// レジストリの保存処理
		/// </summary>
		protected void saveRegistry()
		{
			string regKey = "Software\\" + Application.CompanyName + "\\" + Application.ProductName + "\\";

			// ウィンドウの位置
			using (Microsoft.Win32.RegistryKey regKeyForm = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey + REG_FORM_KEY))
			{
				// A minimized window is stored as Normal so the next start does not open
				// minimized.
				regKeyForm.SetValue("WindowState", (WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState), Microsoft.Win32.RegistryValueKind.DWord);

				// Outside the Normal state, RestoreBounds supplies the normal-window bounds
				// instead of the maximized ones.
				regKeyForm.SetValue("LocationX", WindowState == FormWindowState.Normal ? Location.X : RestoreBounds.X, Microsoft.Win32.RegistryValueKind.DWord);
				regKeyForm.SetValue("LocationY", WindowState == FormWindowState.Normal ? Location.Y : RestoreBounds.Y, Microsoft.Win32.RegistryValueKind.DWord);
				regKeyForm.SetValue("Width", WindowState == FormWindowState.Normal ? Size.Width : RestoreBounds.Width, Microsoft.Win32.RegistryValueKind.DWord);
				regKeyForm.SetValue("Height", WindowState == FormWindowState.Normal ? Size.Height : RestoreBounds.Height, Microsoft.Win32.RegistryValueKind.DWord);
			}

			using (Microsoft.Win32.RegistryKey regKeySetting = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regKey + REG_SETTING_KEY))
			{
				// Writes the flag as 1 or 0 to match what loadRegistry expects.
				regKeySetting.SetValue("IsFirst", isFirst ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
			}
		}

		#endregion レジストリの処理

		/// <summary>
		/// 解放されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
