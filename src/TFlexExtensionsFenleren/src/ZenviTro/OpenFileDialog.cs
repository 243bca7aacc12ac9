namespace ZenviTro
{
	using System.Windows.Forms;
	using TFlex;
	using TFlex.Model;

	/// <summary>
	/// Параметры окна выбора файла.
	/// </summary>
	public class OpenFileDialog
	{
		public OpenFileDialog()
		{
		}
		// Ссылка на выбранный(им) файл(ы)
		string pathSelectedFile;
		/// <summary>
		/// Used as both the label and the pattern of the filter. For example, "*.grb" gives "T-FLEX
		/// CAD Document (*.grb)|*.grb".
		/// </summary>
		string extension;

		// Маска файла.
		public string Extension
		{
			set
			{
				extension = value;
			}
		}

		public void SelectFile()
		{
			// Every exception is swallowed, so a failure looks the same as a cancel.
			try
			{
				// Создание экземпляра класса.
				System.Windows.Forms.OpenFileDialog OpenDlg = new System.Windows.Forms.OpenFileDialog();

				OpenDlg.Title = "Open Document";
				OpenDlg.Filter = "T-FLEX CAD Document (" + extension + ")|" + extension;
				OpenDlg.FilterIndex = 1;

				// Обработка вызова окна.
				if (OpenDlg.ShowDialog() == DialogResult.OK)
				{
					pathSelectedFile = OpenDlg.FileName;
				}
			}

			catch
			{
			}
		}

		// Метод SelectFile предполагает вызов окна выбора файла.
		public void SelectFile(ref Document document, ref TFlex.Control TFcontrol)
		{
			try
			{
				// Создание экземпляра класса.
				System.Windows.Forms.OpenFileDialog OpenDlg = new System.Windows.Forms.OpenFileDialog();

				OpenDlg.Title = "Open Document";
				OpenDlg.Filter = "T-FLEX CAD Document (" + extension + ")|" + extension;
				OpenDlg.FilterIndex = 1;
			

				// Обработка вызова окна.
				if (OpenDlg.ShowDialog() == DialogResult.OK)
				{
					// The document and control are replaced only on OK. On cancel or error, both
					// ref arguments keep their old values.
					document = TFlex.Application.OpenDocument(OpenDlg.FileName);
					TFcontrol.Document = document;
					pathSelectedFile = OpenDlg.FileName;
				}
			}

			catch
			{
			}
		}
		// Свойство FilePath считывает путь открываемого файла.
		public string FilePath
		{
			get
			{
				// Null until a file has been chosen with this instance.
				return pathSelectedFile;
			}
		}
	}
}
