/*
 * Shows a read-only, scrolling help text about moving grade and attendance data between the device
 * and the desktop program, and closes when its back button is tapped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZensuraCE
{
	public class HelpForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox HilfeText;
		private System.Windows.Forms.Button ZurueckBtn;

		public HelpForm()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HelpForm));
			this.HilfeText = new System.Windows.Forms.TextBox();
			this.ZurueckBtn = new System.Windows.Forms.Button();
			this.HilfeText.AcceptsReturn = true;
			this.HilfeText.AcceptsTab = true;
			this.HilfeText.BackColor = System.Drawing.SystemColors.Info;
			this.HilfeText.Multiline = true;
			this.HilfeText.ReadOnly = true;
			this.HilfeText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.HilfeText.Size = new System.Drawing.Size(240, 256);
			this.HilfeText.Text = "Dieses Programm ist der kleine Bruder von Zensura®. Übertragen Sie Zensura-Datei" +
				"en auf Ihren Pocket PC (PDA), erfassen Sie damit im Unterricht Noten und überträ" +
				"gen Sie diese wieder zurück auf den PC. Beachten Sie:  Noten müssen gemäß Ihrem " +
				"Notensystem geschrieben werden (es erfolgt momentan keine Prüfung) Noten können " +
				"mit PocketZensura neu erstellt, aber nicht gelöscht werden. Notizen können geänd" +
				"ert werden. - Notenschnitte werden von PocketZensura wegen der komplizierten Log" +
				"ik nicht berechnet, sondern von Zensura übernommen. Nach einem erfolgreichen Imp" +
				"ort einer PocketZensura-Datei von Zensura wird dort automatisch ein Export ausge" +
				"führt, um die Schnitte auf den neuesten Stand zu bringen. Diese Version zeigt di" +
				"e Anwesenheitstabelle an. Änderungen werden in Zensura übernommen und umgekehrt." +
				" Dabei bedeuten standardmäßig: P=präsent, F=fehlt, E=entschuldigt, S=zu spät. Di" +
				"ese Kürzel sind mit Zensura® änderbar (Näheres finden Sie dort unter Hilfe). Der " +
				"Import in Zensura® funktioniert nur mit der Datei, aus der auch exportiert wurde. " +
				"Neue PocketZensura-Dateien legen Sie mit Zensura® an. Eine Testklasse finden Sie " +
				"im Pocket-Ordner Programme\\PocketZensura (dort leider unsichtbar; besser in ande" +
				"res Verzeichnis kopieren). Eine Sharewareversion von Zensura können Sie bei www." +
				"PrideLix.example downloaden .";
			this.ZurueckBtn.Location = new System.Drawing.Point(80, 264);
			this.ZurueckBtn.Size = new System.Drawing.Size(80, 24);
			this.ZurueckBtn.Text = "Zurück";
			this.ZurueckBtn.Click += new System.EventHandler(this.ZurueckBtn_Click);
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(240, 288);
			this.Controls.Add(this.ZurueckBtn);
			this.Controls.Add(this.HilfeText);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Text = "Hilfe";

		}
		#endregion




		/// <summary>
		/// Closing the form is its only action; the help text cannot be edited.
		/// </summary>
		private void ZurueckBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	}
}
