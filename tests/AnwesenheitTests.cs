/*
 * Tests for the attendance form, help form and main window. They drive the forms through their
 * controls and check what lands in Data and on the grid. Data is static state shared by every form
 * and test, so tests running in parallel would overwrite each other's class; the assembly
 * attribute runs them one at a time. Modal answers the message boxes and dialogs a click opens.
 * Tippe either types a date and presses a button, or taps a grid cell.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZensuraCE;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens a copy of the shipped test class, as the main window does, and drives the forms
// through their buttons and handlers. Dates are German, as under the program's Main.
public class AnwesenheitTests : IDisposable
{
	/// <summary>
	/// GetTempFileName already creates an empty file, so the copy below must allow overwriting.
	/// </summary>
	readonly string datei = Path.GetTempFileName();
	readonly string andere = Path.GetTempFileName();
	FehlzeitForm form;

	public AnwesenheitTests()
	{
		// Under de-DE, ToShortDateString gives dd.MM.yyyy, so the dates built by Heute compare
		// equal to the form's date box and to the dates stored in the file.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		File.Copy("Testklasse.txt", datei, true);
		Klassendatei.Lesen(datei);
	}

	public void Dispose()
	{
		// Tests that never call Zeige leave form null.
		if(form != null) form.Dispose();
		File.Delete(datei);
		File.Delete(andere);
	}

	/// <summary>
	/// Today shifted by the given days, e.g. Heute(-4) is the date four days back.
	/// </summary>
	static string Heute(int tage) { return DateTime.Today.AddDays(tage).ToShortDateString(); }

	FehlzeitForm Zeige()
	{
		// Kept in the field so that Dispose also frees the form if an assertion fails.
		form = new FehlzeitForm();
		form.Show();
		return form;
	}

	/// <summary>
	/// Only direct children of the form are searched; First throws if no control has that text.
	/// </summary>
	static Control Knopf(Form f, string text) { return f.Controls.Cast<Control>().First(c => c.Text == text); }

	// The grid from 01.12.2026 on, with "Klickeingabe" checked.
	void ZeigeMitKlickeingabe()
	{
		Tippe(Zeige(), "01.12.2026", "Zeige:");
		((CheckBox)Knopf(form, "Klickeingabe")).Checked = true;
	}

	/// <summary>
	/// Single throws unless the form has exactly one TextBox; this also reads the help form's text.
	/// </summary>
	static TextBox Datum(Form f) { return f.Controls.OfType<TextBox>().Single(); }

	static void Tippe(FehlzeitForm f, string datum, string knopf)
	{
		Datum(f).Text = datum;
		((Button)Knopf(f, knopf)).PerformClick();
	}

	static string[] Kopf()
	{
		// One entry per grid column, e.g. { "Name", "02", "03" } when the grid shows 02.12 and
		// 03.12.
		return Data.TABGridStyle.GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.HeaderText).ToArray();
	}

	// Runs the action and answers each modal window that it opens in turn, a file dialog with a
	// path; returns their messages (Mono's message box keeps its text in msgbox_text, another
	// window gives its title).
	static string[] Modal(Action action, params object[] antworten)
	{
		List<string> texte = new List<string>();
		Form letztes = null;
		System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
		t.Interval = 50;
		t.Tick += (s, e) =>
		{
			// A Windows Forms timer ticks on the UI thread, which the modal loop keeps pumping
			// while the action waits in ShowDialog; letztes keeps a window from being answered
			// twice while it closes.
			Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal);
			if(f == null || f == letztes) return;
			letztes = f;
			var feld = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			texte.Add(feld == null ? f.Text : (string)feld.GetValue(f));
			// The nth window opened takes the nth answer; a window beyond the answers throws here.
			if(antworten[texte.Count - 1] is string)
			{
				// A path answer goes into the dialog's editable combo box and is confirmed with
				// "Open".
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)antworten[texte.Count - 1];
				((Button)Knopf(f, "Open")).PerformClick();
			}
			else f.DialogResult = (DialogResult)antworten[texte.Count - 1];
		};
		t.Start();
		action();
		t.Stop();
		return texte.ToArray();
	}

	// A tap: the grid makes the cell current, then raises MouseUp.
	static void Tippe(FehlzeitForm f, int zeile, int spalte)
	{
		f.AnwesenheitGrid.CurrentCell = new DataGridCell(zeile, spalte);
		// OnMouseUp is protected on Control, so it is called by reflection: left button, one click
		// at (0,0).
		typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(f.AnwesenheitGrid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
	}

	[Fact]
	public void OeffnenZeigtPersonenAbHeute()
	{
		Assert.Equal(5, Data.NrOfPersonen);
		Assert.Equal(8, Data.NrOfAbsenzen);
		Assert.Equal(new[] { "P", "F", "S", "E" }, new[] { Data.PresenceString, Data.MissingString, Data.LateString, Data.ReasonString });
		Assert.Equal(datei, Data.FileName);

		Zeige();
		Assert.Equal(Heute(0), Datum(form).Text);
		Assert.Equal(new[] { "Name" }, Kopf());
		Assert.Equal(5, Data.AnwesenheitTAB.Rows.Count);
		// Names show last name first, cut or padded to 15 characters: "Bauer Anna" gets five
		// spaces, and "Müller-Lüdenscheidt" loses its last four letters.
		Assert.Equal("Bauer Anna     ", Data.AnwesenheitTAB.Rows[0]["Name"]);
		Assert.Equal("Müller-Lüdensch", Data.AnwesenheitTAB.Rows[2]["Name"]);
	}

	[Fact]
	public void ZeigeHoechstensSechsTageAbDemGetipptenDatum()
	{
		Tippe(Zeige(), "02.12.2026", "Zeige:");
		// Six columns that exist follow 02.12, and 05 and 06 are skipped. The first shown column
		// is Data column 1, so grid column c holds Data column c.
		Assert.Equal(new[] { "Name", "02", "03", "04", "07", "08", "09" }, Kopf());
		Assert.Equal(1, Data.GridColumnOffset);
		for(int c = 1; c <= 6; c++)
			Assert.Equal(Data.Absenz[1, c], Data.AnwesenheitTAB.Rows[1][c]);

		Assert.Equal(new[] { "Ungültiges Datum" }, Modal(() => Tippe(form, "abc", "Zeige:"), DialogResult.OK));
		Assert.Equal(7, Kopf().Length);
	}

	[Fact]
	public void PfeileUndHeuteAendernNurDasDatum()
	{
		Zeige();
		Tippe(form, "01.12.2026", ">");
		// The arrows move the typed date a day, across the month end too, but leave the grid as it
		// was.
		Assert.Equal("02.12.2026", Datum(form).Text);
		Tippe(form, "01.12.2026", "<");
		Assert.Equal("30.11.2026", Datum(form).Text);
		Assert.Equal(new[] { "Name" }, Kopf());
		foreach(string knopf in new[] { "<", ">" })
			Assert.Equal(new[] { "Ungültiges Datum" }, Modal(() => Tippe(form, "abc", knopf), DialogResult.OK));
		Assert.Equal("abc", Datum(form).Text);

		((Button)form.Controls.Cast<Control>().Single(c => c.Width == 8)).PerformClick();
		Assert.Equal(Heute(0), Datum(form).Text);
	}

	[Fact]
	public void NeuLegtHeuteAnUndZeigtAbVierTagenVorher()
	{
		((Button)Knopf(Zeige(), "Neu")).PerformClick();
		Assert.Equal(9, Data.NrOfAbsenzen);
		// The new column goes last, at index 8, with today's date, number -1, flag N and P for all
		// five persons.
		Assert.Equal(new[] { Heute(0), "-1", "N" }, new[] { Data.Absenzdatum[8], Data.Absenznr[8], Data.Absenzstr[8] });
		for(int i = 0; i < 5; i++)
			Assert.Equal("P", Data.Absenz[i, 8]);
		// The box then starts four days back, yet only today's column exists from there on, so the
		// offset is 8.
		Assert.Equal(Heute(-4), Datum(form).Text);
		Assert.Equal(new[] { "Name", Heute(0).Substring(0, 2) }, Kopf());
		Assert.Equal(8, Data.GridColumnOffset);
	}

	[Fact]
	public void LoeschFragtEntferntOderMeldetFehlendeSpalte()
	{
		Zeige();
		Action loesch = () => Tippe(form, "03.12.2026", "Lösch");
		// Answering No to the question leaves every column in place.
		Assert.Equal(new[] { "Wollen Sie die Anwesenheitsspalte vom 03.12.2026 wirklich löschen?" }, Modal(loesch, DialogResult.No));
		Assert.Equal(8, Data.NrOfAbsenzen);
		Assert.Equal(0, Data.NrOfDeletedAbsenzen);

		Modal(loesch, DialogResult.Yes);
		Assert.Equal(7, Data.NrOfAbsenzen);
		Assert.Equal(new[] { "3" }, Data.DeletedAbsenznr.Take(Data.NrOfDeletedAbsenzen));
		// Removing 03.12 moves the later columns down by one, so index 2 now holds 04.12, and its
		// number 3 is kept in the deleted list.
		Assert.Equal(new[] { "04.12.2026", "4", "E" }, new[] { Data.Absenzdatum[2], Data.Absenznr[2], Data.Absenz[3, 2] });
		Assert.Equal(new[] { "Name", "04", "07", "08", "09", "10" }, Kopf());

		// The second message comes after the confirmation, because the column is gone by then.
		Assert.Equal("Anwesenheitsspalte nicht gefunden", Modal(loesch, DialogResult.Yes, DialogResult.OK)[1]);
		Assert.Equal(7, Data.NrOfAbsenzen);
		Assert.Equal(1, Data.NrOfDeletedAbsenzen);

		Assert.Equal(new[] { "Ungültiges Datum" }, Modal(() => Tippe(form, "abc", "Lösch"), DialogResult.OK));
		Assert.Equal(7, Data.NrOfAbsenzen);
	}

	[Fact]
	public void KlickeingabeDurchlaeuftDieKuerzel()
	{
		ZeigeMitKlickeingabe();
		TextBox box = ((DataGridTextBoxColumn)Data.TABGridStyle.GridColumnStyles[2]).TextBox;
		foreach(string kuerzel in new[] { "F", "S", "E", "P" })
		{
			// With 01.12 shown from Data column 0, grid column 2 is Data column 1, and each tap
			// turns P into F, S, E and back into P.
			Tippe(form, 0, 2);
			Assert.Equal(kuerzel, Data.AnwesenheitTAB.Rows[0][2]);
			Assert.Equal(kuerzel, Data.Absenz[0, 1]);
			Assert.False(box.Visible && box.Text != kuerzel);
		}
		// Only the tapped column is flagged Y; column 0 keeps its empty flag.
		Assert.Equal("Y", Data.Absenzstr[1]);
		Assert.Equal("", Data.Absenzstr[0]);
	}

	[Fact]
	public void OhneKlickeingabeAufDemNamenOderInDerLeerenZeileAendertNichts()
	{
		Tippe(Zeige(), "01.12.2026", "Zeige:");
		Tippe(form, 0, 1);
		DataGridTextBoxColumn spalte = (DataGridTextBoxColumn)Data.TABGridStyle.GridColumnStyles[1];
		form.AnwesenheitGrid.BeginEdit(spalte, 0);
		spalte.TextBox.Text = "F";
		// Typing into a cell is not taken into the table or Data, and neither are taps with click
		// input off.
		form.AnwesenheitGrid.EndEdit(spalte, 0, false);
		((CheckBox)Knopf(form, "Klickeingabe")).Checked = true;
		Tippe(form, 0, 0);
		// Row 5 is the empty row after the five persons; column 0 holds the name.
		Tippe(form, 5, 1);
		Assert.Equal("P", Data.Absenz[0, 0]);
		Assert.Equal("P", Data.AnwesenheitTAB.Rows[0][1]);
		Assert.Equal("", Data.Absenzstr[0]);
	}

	[Fact]
	public void ZurueckSchliesstUndNeuesFormularZeigtAenderungen()
	{
		ZeigeMitKlickeingabe();
		// With click input on, this tap turns person 1's P into F.
		Tippe(form, 1, 1);
		((Button)Knopf(form, "Zurück")).PerformClick();
		Assert.False(form.Visible);
		Assert.Empty(Data.AnwesenheitTAB.Columns);
		form.Dispose();

		Tippe(Zeige(), "01.12.2026", "Zeige:");
		// The change made on the closed form stays in Data, so a new form shows it.
		Assert.Equal("F", Data.AnwesenheitTAB.Rows[1][1]);
	}

	[Fact]
	public void HilfeZeigtDenTextUndSchliesst()
	{
		using(HelpForm hilfe = new HelpForm())
		{
			hilfe.Show();
			Assert.Contains("P=präsent, F=fehlt, E=entschuldigt, S=zu spät", Datum(hilfe).Text);
			((Button)Knopf(hilfe, "Zurück")).PerformClick();
			Assert.False(hilfe.Visible);
		}
	}

	[Fact]
	public void HauptfensterOeffnetAnwesenheitUndHilfe()
	{
		using(HauptForm haupt = new HauptForm())
		{
			haupt.Show();
			Assert.False(Knopf(haupt, "Speichern").Enabled);
			Action oeffnen = ((Button)Knopf(haupt, "Öffnen")).PerformClick;
			Modal(oeffnen, datei);
			Assert.True(Knopf(haupt, "Speichern").Enabled);
			// Its eighth line, where the person count belongs, is no number, so reading fails and
			// Speichern is turned off again.
			File.WriteAllLines(andere, Enumerable.Repeat("Notiz", 8));
			Assert.Equal(new[] { "Open", "Die Datei ist keine Klassendatei." }, Modal(oeffnen, andere, DialogResult.OK));
			Assert.False(Knopf(haupt, "Speichern").Enabled);
			foreach(string knopf in new[] { "Anwesenheit", "Hilfe" })
				Assert.Equal(new[] { knopf }, Modal(((Button)Knopf(haupt, knopf)).PerformClick, DialogResult.Cancel));
		}
	}

	[Fact]
	public void SpeichernUndOeffnenBehaeltDieAenderungen()
	{
		ZeigeMitKlickeingabe();
		// This taps grid column 3 with Data column 0 first, so Data column 2, which is 03.12.
		Tippe(form, 4, 3);
		((Button)Knopf(form, "Neu")).PerformClick();
		Modal(() => Tippe(form, "01.12.2026", "Lösch"), DialogResult.Yes);
		Klassendatei.Schreiben(Data.FileName);

		// The counts are zeroed so that the values checked below can only come from the file.
		Data.NrOfPersonen = Data.NrOfAbsenzen = Data.NrOfDeletedAbsenzen = 0;
		Klassendatei.Lesen(datei);
		Assert.Equal(5, Data.NrOfPersonen);
		Assert.Equal(8, Data.NrOfAbsenzen);
		// Deleting 01.12 moves the earlier changes down one index, and 8 columns stay after one
		// was added and one removed.
		Assert.Equal(new[] { "03.12.2026", "3", "Y", "F" }, new[] { Data.Absenzdatum[1], Data.Absenznr[1], Data.Absenzstr[1], Data.Absenz[4, 1] });
		Assert.Equal(new[] { Heute(0), "-1", "N", "P" }, new[] { Data.Absenzdatum[7], Data.Absenznr[7], Data.Absenzstr[7], Data.Absenz[2, 7] });
		Assert.Equal(new[] { "1" }, Data.DeletedAbsenznr.Take(Data.NrOfDeletedAbsenzen));
		// The file keeps the full last name, even though the grid cuts it to 15 characters.
		Assert.Equal("Müller-Lüdenscheidt", Data.Nachname[2]);
	}
}
