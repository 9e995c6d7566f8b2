/*
 * The main window and the program's start: opens a class file into Data, saves Data back into it,
 * and opens the attendance and help forms.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ZensuraCE
{
	public class HauptForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OeffnenBtn;
		private System.Windows.Forms.Button SpeichernBtn;
		private System.Windows.Forms.Button AnwesenheitBtn;
		private System.Windows.Forms.Button HilfeBtn;

		public HauptForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Class files hold dates as dd.MM.yyyy, so the program runs under the German culture.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			Application.Run(new HauptForm());
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.OeffnenBtn = new System.Windows.Forms.Button();
			this.SpeichernBtn = new System.Windows.Forms.Button();
			this.AnwesenheitBtn = new System.Windows.Forms.Button();
			this.HilfeBtn = new System.Windows.Forms.Button();
			// 
			// OeffnenBtn
			// 
			this.OeffnenBtn.Location = new System.Drawing.Point(40, 24);
			this.OeffnenBtn.Size = new System.Drawing.Size(160, 32);
			this.OeffnenBtn.Text = "Öffnen";
			this.OeffnenBtn.Click += new System.EventHandler(this.OeffnenBtn_Click);
			// 
			// SpeichernBtn
			// 
			this.SpeichernBtn.Enabled = false;
			this.SpeichernBtn.Location = new System.Drawing.Point(40, 72);
			this.SpeichernBtn.Size = new System.Drawing.Size(160, 32);
			this.SpeichernBtn.Text = "Speichern";
			this.SpeichernBtn.Click += new System.EventHandler(this.SpeichernBtn_Click);
			// 
			// AnwesenheitBtn
			// 
			this.AnwesenheitBtn.Location = new System.Drawing.Point(40, 120);
			this.AnwesenheitBtn.Size = new System.Drawing.Size(160, 32);
			this.AnwesenheitBtn.Text = "Anwesenheit";
			this.AnwesenheitBtn.Click += new System.EventHandler(this.AnwesenheitBtn_Click);
			// 
			// HilfeBtn
			// 
			this.HilfeBtn.Location = new System.Drawing.Point(40, 168);
			this.HilfeBtn.Size = new System.Drawing.Size(160, 32);
			this.HilfeBtn.Text = "Hilfe";
			this.HilfeBtn.Click += new System.EventHandler(this.HilfeBtn_Click);
			// 
			// HauptForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 272);
			this.Controls.Add(this.HilfeBtn);
			this.Controls.Add(this.AnwesenheitBtn);
			this.Controls.Add(this.SpeichernBtn);
			this.Controls.Add(this.OeffnenBtn);
			this.Text = "Klasse";

		}
		#endregion

		/// <summary>
		/// Reads the chosen class file into Data; from then on it can be saved. A file that cannot be
		/// read as a class file leaves Data partly filled, so it cannot be saved then.
		/// </summary>
		private void OeffnenBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = Application.StartupPath;
			if(dialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Klassendatei.Lesen(dialog.FileName);
					SpeichernBtn.Enabled = true;
				}
				catch(Exception)
				{
					SpeichernBtn.Enabled = false;
					MessageBox.Show("Die Datei ist keine Klassendatei.");
				}
			}
		}

		private void SpeichernBtn_Click(object sender, System.EventArgs e)
		{
			Klassendatei.Schreiben(Data.FileName);
		}

		/// <summary>
		/// The forms are disposed here, so a form left to the finalizer cannot empty the shared
		/// table of one that is open.
		/// </summary>
		private void AnwesenheitBtn_Click(object sender, System.EventArgs e)
		{
			using(FehlzeitForm form = new FehlzeitForm())
			{
				form.ShowDialog();
			}
		}

		private void HilfeBtn_Click(object sender, System.EventArgs e)
		{
			using(HelpForm form = new HelpForm())
			{
				form.ShowDialog();
			}
		}
	}
}
