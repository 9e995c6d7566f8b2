/*
 * Shows the shared attendance data as a grid with a name column and up to six day columns from a
 * chosen start date onward. All data lives in the static Data class. ShowDates rebuilds the
 * DataTable and its table style from Data.Absenzdatum and Data.Absenz, and it stores in
 * GridColumnOffset which array column the first day column shows. The buttons move the start date,
 * add a column for today or remove one. A tap on a cell cycles its mark and writes it to both the
 * table and Data.Absenz, so any change that moves array columns must be followed by ShowDates.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ZensuraCE;

namespace ZensuraCE
{
	public class FehlzeitForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox AbDatum;
		private System.Windows.Forms.Button ShowBtn;
		private System.Windows.Forms.Button BackBtn;
		private System.Windows.Forms.Button ForwardBtn;
		private System.Windows.Forms.Button NewDateBtn;
		private System.Windows.Forms.Button DelDateBtn;
		public  System.Windows.Forms.DataGrid AnwesenheitGrid;
		public System.Windows.Forms.DataGridTextBoxColumn NameColumn;
		public  System.Windows.Forms.DataGridTextBoxColumn AnwesenheitColumn1;
		public  System.Windows.Forms.DataGridTextBoxColumn AnwesenheitColumn2;
		public  System.Windows.Forms.DataGridTextBoxColumn AnwesenheitColumn3;
		public  System.Windows.Forms.DataGridTextBoxColumn AnwesenheitColumn4;
		public  System.Windows.Forms.DataGridTextBoxColumn AnwesenheitColumn5;
		public  System.Windows.Forms.DataGridTextBoxColumn Column1;
		public System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.CheckBox EingabenErlaubenCb;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.Windows.Forms.Button ZurueckBtn;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Button TodayBtn;
		/// <summary>
		/// Builds a new table that holds only the read-only Name column (at most 15 characters) and
		/// a matching 100-pixel style at index 0, binds it to the grid, then fills it for today.
		/// Index 0 must stay the Name column, because ShowDates removes every column from index 1
		/// upward.
		/// </summary>
		public FehlzeitForm()
		{

			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			Data.TABGridStyle = new DataGridTableStyle();
			Data.AnwesenheitTAB = new DataTable(Data.Tablename);
			Data.NameColumn = new DataColumn("Name");
			Data.Datum = DateTime.Now;
			AbDatum.Text = Data.Datum.ToShortDateString();
			
			Data.NameColumn.MaxLength = Data.AnwesenheitNamenlaenge; 
			Data.NameColumn.ReadOnly = true;
			Data.NameColumn.DataType = System.Type.GetType("System.String"); 
			Data.AnwesenheitTAB.Columns.Add(Data.NameColumn);

			// Definition des Grid-Styles
			Data.TABGridStyle.MappingName = Data.Tablename;
			
			Data.TABGridStyle.GridColumnStyles.Add(new DataGridTextBoxColumn());
			Data.TABGridStyle.GridColumnStyles[0].Width = 100; 
			Data.TABGridStyle.GridColumnStyles[0].HeaderText = "Name";
			Data.TABGridStyle.GridColumnStyles[0].MappingName = "Name"; 
			
			AnwesenheitGrid.TableStyles.Clear();
			AnwesenheitGrid.TableStyles.Add(Data.TABGridStyle);

			AnwesenheitGrid.DataSource = Data.AnwesenheitTAB;

            ShowDates(System.DateTime.Now);

		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The table and style are static and outlive this form, so their columns and rows are
            // emptied here as well as on closing.
            Data.TABGridStyle.GridColumnStyles.Clear();
            Data.AnwesenheitTAB.Columns.Clear();
			Data.AnwesenheitTAB.Clear();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Sets the start date to the date part of dat and rebuilds the grid. The old day columns
		/// and all rows are removed. Then one row is added for each person, and the array columns
		/// dated on or after the start are copied into it in stored order, not sorted by date.
		/// </summary>
		public void ShowDates(DateTime dat)
		{ 
			int j;
			int a,count;
			string AbsenzStr,CaptionStr;
			bool FirstColumnFlag=true;
			DataRow row;

			Data.Datum=dat.Date;
            this.AbDatum.Text = Data.Datum.ToShortDateString();

			AnwesenheitGrid.Visible = false;
			Cursor.Current=Cursors.WaitCursor;
			

			count=Data.AnwesenheitTAB.Columns.Count; 
			// Removing index 1 count-1 times drops every day column and its style and keeps Name
			// at index 0; removing at index j would skip columns as the indexes shift.
			for(j=1;j<count;j++)
			{
				Data.AnwesenheitTAB.Columns.RemoveAt(1);
				Data.TABGridStyle.GridColumnStyles.RemoveAt(1);
			} 
			Data.AnwesenheitTAB.Rows.Clear();

			// A start date past a fixed far-future limit leaves only the empty Name column.
			if(dat>Convert.ToDateTime("01.01.2999"))
			{
				AnwesenheitGrid.Visible=true;
				Cursor.Current=Cursors.Default;
				return;
			}

			for(int i=0;i<Data.NrOfPersonen;i++)
			{
				a=0;
				// The name is padded with spaces and cut to 15 characters, so a 10-character name
				// gets five trailing spaces and a 20-character name loses its last five.
				AbsenzStr=Data.Nachname[i].Trim()+" "+Data.Vorname[i]+"                     ";
				AbsenzStr=AbsenzStr.Substring(0,Data.AnwesenheitNamenlaenge); 
						
				row = Data.AnwesenheitTAB.NewRow();
				row["Name"]=AbsenzStr;
				Data.AnwesenheitTAB.Rows.Add(row); 
				for(j=0;j<Data.NrOfAbsenzen;j++)
				{
					Data.Datum2=Convert.ToDateTime(Data.Absenzdatum[j]);
					// a is tested before it is increased, so up to six columns, C1 to C6, can be
					// filled for each person.
					if ((a<=Data.MaxAnwesenheitsDatenShow)&(Data.Datum2>=Data.Datum))
					
					{
						a++;
						// Columns and headers are created only while the first person is
						// processed, so with no persons the grid keeps just the Name column.
						if(i==0)
						{
							// The header is the first two characters of the stored date string;
							// the padding keeps Substring from failing on shorter strings.
							CaptionStr=Data.Absenzdatum[j]+"  ";
							CaptionStr=CaptionStr.Substring(0,2);
							AbsenzStr="C"+Convert.ToString(a);

							Data.AnwesenheitTAB.Columns.Add(new DataColumn(AbsenzStr,System.Type.GetType("System.String"))); 
							
							// The style is taken off the grid and added back after the new column
							// style is appended, so the grid uses the updated style.
							AnwesenheitGrid.TableStyles.Clear();
							Data.TABGridStyle.GridColumnStyles.Add(new DataGridTextBoxColumn());
							Data.TABGridStyle.GridColumnStyles[a].Width = 20; 
							Data.TABGridStyle.GridColumnStyles[a].HeaderText = CaptionStr;
							// Marks change only by a tap, which also writes Data.Absenz; text typed
							// into the desktop grid's edit box would reach the table alone.
							Data.TABGridStyle.GridColumnStyles[a].ReadOnly = true;
							Data.TABGridStyle.GridColumnStyles[a].MappingName = AbsenzStr; 
							AnwesenheitGrid.TableStyles.Add(Data.TABGridStyle);

							if(FirstColumnFlag)
							{
								// Stores the array index of the first shown column. For example,
								// if array columns 0 to 2 are older than the start date, the
								// offset is 3 and grid column 1 shows array column 3.
								Data.GridColumnOffset=j;
								FirstColumnFlag=false;
							}

						}
						Data.AnwesenheitTAB.Rows[i][a]=Data.Absenz[i,j];

					}
				}
						
			}
					
			AnwesenheitGrid.Visible=true;
			Cursor.Current=Cursors.Default;	
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FehlzeitForm));
			this.EingabenErlaubenCb = new System.Windows.Forms.CheckBox();
			this.AbDatum = new System.Windows.Forms.TextBox();
			this.ShowBtn = new System.Windows.Forms.Button();
			this.BackBtn = new System.Windows.Forms.Button();
			this.ForwardBtn = new System.Windows.Forms.Button();
			this.NewDateBtn = new System.Windows.Forms.Button();
			this.DelDateBtn = new System.Windows.Forms.Button();
			this.TodayBtn = new System.Windows.Forms.Button();
			this.AnwesenheitGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.NameColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.AnwesenheitColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.AnwesenheitColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.AnwesenheitColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.AnwesenheitColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.AnwesenheitColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.ZurueckBtn = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			// 
			// EingabenErlaubenCb
			// 
			this.EingabenErlaubenCb.Location = new System.Drawing.Point(0, 248);
			this.EingabenErlaubenCb.Size = new System.Drawing.Size(144, 20);
			this.EingabenErlaubenCb.Text = "Klickeingabe";
			// 
			// AbDatum
			// 
			this.AbDatum.Location = new System.Drawing.Point(56, 224);
			this.AbDatum.Size = new System.Drawing.Size(72, 20);
			this.AbDatum.Text = "";
			// 
			// ShowBtn
			// 
			this.ShowBtn.Location = new System.Drawing.Point(0, 224);
			this.ShowBtn.Size = new System.Drawing.Size(56, 24);
			this.ShowBtn.Text = "Zeige:";
			this.ShowBtn.Click += new System.EventHandler(this.ShowBtn_Click);
			// 
			// BackBtn
			// 
			this.BackBtn.Location = new System.Drawing.Point(128, 248);
			this.BackBtn.Size = new System.Drawing.Size(16, 24);
			this.BackBtn.Text = "<";
			this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
			// 
			// ForwardBtn
			// 
			this.ForwardBtn.Location = new System.Drawing.Point(128, 224);
			this.ForwardBtn.Size = new System.Drawing.Size(16, 24);
			this.ForwardBtn.Text = ">";
			this.ForwardBtn.Click += new System.EventHandler(this.ForwardBtn_Click);
			// 
			// NewDateBtn
			// 
			this.NewDateBtn.Location = new System.Drawing.Point(152, 224);
			this.NewDateBtn.Size = new System.Drawing.Size(40, 24);
			this.NewDateBtn.Text = "Neu";
			this.NewDateBtn.Click += new System.EventHandler(this.NewDateBtn_Click);
			// 
			// DelDateBtn
			// 
			this.DelDateBtn.Location = new System.Drawing.Point(192, 224);
			this.DelDateBtn.Size = new System.Drawing.Size(48, 24);
			this.DelDateBtn.Text = "Lösch";
			this.DelDateBtn.Click += new System.EventHandler(this.DelDateBtn_Click);
			// 
			// TodayBtn
			// 
			this.TodayBtn.Location = new System.Drawing.Point(144, 224);
			this.TodayBtn.Size = new System.Drawing.Size(8, 48);
			this.TodayBtn.Click += new System.EventHandler(this.TodayBtn_Click);
			// 
			// AnwesenheitGrid
			// 
			this.AnwesenheitGrid.Size = new System.Drawing.Size(240, 224);
			this.AnwesenheitGrid.TableStyles.Add(this.dataGridTableStyle1);
			this.AnwesenheitGrid.Text = "dataGrid1";
			this.AnwesenheitGrid.Click += new System.EventHandler(this.AnwesenheitGrid_Click);
			this.AnwesenheitGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AnwesenheitGrid_MouseUp);
			this.AnwesenheitGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnwesenheitGrid_MouseDown);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.HeaderText = "Name_";
			this.dataGridTextBoxColumn1.NullText = "(null)";
			this.dataGridTextBoxColumn1.Width = 100;
			// 
			// NameColumn
			// 
			this.NameColumn.HeaderText = "Name_";
			this.NameColumn.NullText = "(null)";
			this.NameColumn.Width = 60;
			// 
			// Column1
			// 
			this.Column1.NullText = "(null)";
			this.Column1.Width = 2;
			// 
			// AnwesenheitColumn1
			// 
			this.AnwesenheitColumn1.MappingName = "ArrayList";
			this.AnwesenheitColumn1.NullText = "(null)";
			this.AnwesenheitColumn1.Width = 2;
			// 
			// AnwesenheitColumn2
			// 
			this.AnwesenheitColumn2.MappingName = "ArrayList";
			this.AnwesenheitColumn2.NullText = "(null)";
			this.AnwesenheitColumn2.Width = 2;
			// 
			// AnwesenheitColumn3
			// 
			this.AnwesenheitColumn3.MappingName = "ArrayList";
			this.AnwesenheitColumn3.NullText = "(null)";
			this.AnwesenheitColumn3.Width = 2;
			// 
			// AnwesenheitColumn4
			// 
			this.AnwesenheitColumn4.MappingName = "ArrayList";
			this.AnwesenheitColumn4.NullText = "(null)";
			this.AnwesenheitColumn4.Width = 2;
			// 
			// AnwesenheitColumn5
			// 
			this.AnwesenheitColumn5.MappingName = "ArrayList";
			this.AnwesenheitColumn5.NullText = "(null)";
			this.AnwesenheitColumn5.Width = 2;
			// 
			// ZurueckBtn
			// 
			this.ZurueckBtn.Location = new System.Drawing.Point(152, 248);
			this.ZurueckBtn.Size = new System.Drawing.Size(88, 24);
			this.ZurueckBtn.Text = "Zurück";
			this.ZurueckBtn.Click += new System.EventHandler(this.ZurueckBtn_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "";
			// 
			// FehlzeitForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 272);
			this.Controls.Add(this.ZurueckBtn);
			this.Controls.Add(this.AnwesenheitGrid);
			this.Controls.Add(this.TodayBtn);
			this.Controls.Add(this.DelDateBtn);
			this.Controls.Add(this.NewDateBtn);
			this.Controls.Add(this.ForwardBtn);
			this.Controls.Add(this.BackBtn);
			this.Controls.Add(this.ShowBtn);
			this.Controls.Add(this.AbDatum);
			this.Controls.Add(this.EingabenErlaubenCb);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Text = "Anwesenheit";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FehlzeitForm_Closing);

		}
		#endregion

		/// <summary>
		/// Parses the typed date for the buttons that read it; text that is not a date shows a
		/// message, and the button then changes nothing.
		/// </summary>
		private bool GetipptesDatum(out DateTime dat)
		{
			if(DateTime.TryParse(AbDatum.Text,out dat))
			{
				return true;
			}
			MessageBox.Show("Ungültiges Datum");
			return false;
		}

		private void ShowBtn_Click(object sender, System.EventArgs e)
		{
			DateTime dat;
			if(!GetipptesDatum(out dat))
			{
				return;
			}
			ShowDates(dat);
			
		}

		/// <summary>
		/// Back and forward move the typed date by one day but do not redraw; the grid changes only
		/// through ShowDates, for example via the show button.
		/// </summary>
		private void BackBtn_Click(object sender, System.EventArgs e)
		{
			DateTime dat;
			if(!GetipptesDatum(out dat))
			{
				return;
			}
			Data.Datum=dat.AddDays(-1);
			AbDatum.Text=Data.Datum.ToShortDateString(); 
		}

		private void ForwardBtn_Click(object sender, System.EventArgs e)
		{
			DateTime dat;
			if(!GetipptesDatum(out dat))
			{
				return;
			}
			Data.Datum=dat.AddDays(1);
			AbDatum.Text=Data.Datum.ToShortDateString(); 
		}

		/// <summary>
		/// Appends a column dated today with number -1 and flag N and marks every person present.
		/// The grid then shows from four days ago, so the new column is among the shown days.
		/// </summary>
		private void NewDateBtn_Click(object sender, System.EventArgs e)
		{
			Data.Datum=DateTime.Now;
			Data.Datum=Data.Datum.AddDays(-4);
			Data.NrOfAbsenzen++;
			Data.Absenzdatum[Data.NrOfAbsenzen-1]=DateTime.Now.ToShortDateString();
			Data.Absenznr[Data.NrOfAbsenzen-1]="-1";
			Data.Absenzstr[Data.NrOfAbsenzen-1]="N";
			int i;
			for(i=0;i<Data.NrOfPersonen;i++)
			{
				Data.Absenz[i,Data.NrOfAbsenzen-1]=Data.PresenceString;
			}
			
			ShowDates(Data.Datum); 

		}

		/// <summary>
		/// Reloads the view at the typed date and asks for confirmation, with No preselected. On
		/// yes, it searches from the end for a column with that date. Its number goes into
		/// DeletedAbsenznr, all later dates, numbers, flags and marks move one place down, and the
		/// count drops by one before the grid is rebuilt. Each click removes at most one column.
		/// </summary>
		private void DelDateBtn_Click(object sender, System.EventArgs e)
		{
			DateTime dat;
			if(!GetipptesDatum(out dat))
			{
				return;
			}
			Data.Datum=dat;
			ShowDates(Data.Datum); 
			string prompt = "Wollen Sie die Anwesenheitsspalte vom " + AbDatum.Text + " wirklich löschen?";
			string title = "Warnung";
			DialogResult myResult =
				MessageBox.Show(prompt, title, MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (myResult == DialogResult.Yes)
			{
				for(int i=Data.NrOfAbsenzen-1;i>=0;i--)
				{
					if(Convert.ToDateTime(Data.Absenzdatum[i])==Data.Datum)
					{
						Data.NrOfDeletedAbsenzen++;
						Data.DeletedAbsenznr[Data.NrOfDeletedAbsenzen-1]=Data.Absenznr[i];
						for(int j=0;j<Data.NrOfPersonen;j++)
						{
							// Moves each later column one place down for this person, overwriting
							// the removed column.
							for(int k=i;k<Data.NrOfAbsenzen;k++)
							{
								Data.Absenz[j,k]=Data.Absenz[j,k+1];
							}
						}
						for(int j=i;j<Data.NrOfAbsenzen;j++)
						{
							Data.Absenzdatum[j]=Data.Absenzdatum[j+1];
							Data.Absenznr[j]=Data.Absenznr[j+1];
							Data.Absenzstr[j]=Data.Absenzstr[j+1];
						}
						Data.NrOfAbsenzen--;
						ShowDates(Data.Datum);
						return;
					}
				}
				MessageBox.Show("Anwesenheitsspalte nicht gefunden");
			}
		}

		/// <summary>
		/// Only sets the text box; the grid changes when the show button is pressed.
		/// </summary>
		private void TodayBtn_Click(object sender, System.EventArgs e)
		{
			AbDatum.Text=System.DateTime.Now.ToShortDateString();	
		}

		private void FehlzeitForm_Click(object sender, System.EventArgs e)
		{
			
		}

		private void AnwesenheitsListe_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void AnwesenheitGrid_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Detaches the styles from the grid and empties the static table, so no columns stay bound
		/// to a closed form.
		/// </summary>
		private void FehlzeitForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			AnwesenheitGrid.TableStyles.Clear();
            Data.TABGridStyle.GridColumnStyles.Clear();
			Data.AnwesenheitTAB.Columns.Clear();
			Data.AnwesenheitTAB.Clear();
		}

		private void AnwesenheitGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
	
		}


		/// <summary>
		/// Works only when click entry is checked and a person's day cell is current, not one in the
		/// desktop grid's empty new row. It cycles the mark present, missing, late, reason and back
		/// to present; any other value, including an empty cell, becomes present. Each change goes
		/// to both the visible cell and Data.Absenz.
		/// </summary>
		private void AnwesenheitGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string aktuell;
			if(EingabenErlaubenCb.Checked&(AnwesenheitGrid.CurrentCell.ColumnNumber>0)&(AnwesenheitGrid.CurrentCell.RowNumber<Data.NrOfPersonen))
			{
				// The desktop grid opens an edit box over the tapped cell; ending it shows the new
				// mark and lets the next tap reach this handler.
				AnwesenheitGrid.EndEdit(Data.TABGridStyle.GridColumnStyles[AnwesenheitGrid.CurrentCell.ColumnNumber],AnwesenheitGrid.CurrentCell.RowNumber,true);
				aktuell=Data.AnwesenheitTAB.Rows[AnwesenheitGrid.CurrentCell.RowNumber][AnwesenheitGrid.CurrentCell.ColumnNumber].ToString();
                // Grid column c maps to array column GridColumnOffset-1+c. The column's flag is
                // set to Y before the mark is changed.
                Data.Absenzstr[Data.GridColumnOffset-1+AnwesenheitGrid.CurrentCell.ColumnNumber]="Y";
				if(aktuell==Data.PresenceString)	
				{
					Data.AnwesenheitTAB.Rows[AnwesenheitGrid.CurrentCell.RowNumber][AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.MissingString;
					Data.Absenz[AnwesenheitGrid.CurrentCell.RowNumber,Data.GridColumnOffset-1+AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.MissingString; 
					return;
				}

				if(aktuell==Data.MissingString)	
				{
					Data.AnwesenheitTAB.Rows[AnwesenheitGrid.CurrentCell.RowNumber][AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.LateString;
					Data.Absenz[AnwesenheitGrid.CurrentCell.RowNumber,Data.GridColumnOffset-1+AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.LateString; 
					return;
				}

				if(aktuell==Data.LateString)	
				{
					Data.AnwesenheitTAB.Rows[AnwesenheitGrid.CurrentCell.RowNumber][AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.ReasonString;
					Data.Absenz[AnwesenheitGrid.CurrentCell.RowNumber,Data.GridColumnOffset-1+AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.ReasonString; 
					return;
				}
						
				Data.AnwesenheitTAB.Rows[AnwesenheitGrid.CurrentCell.RowNumber][AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.PresenceString;
				Data.Absenz[AnwesenheitGrid.CurrentCell.RowNumber,Data.GridColumnOffset-1+AnwesenheitGrid.CurrentCell.ColumnNumber]=Data.PresenceString; 
			}
		}

		/// <summary>
		/// Close raises the Closing event, whose handler clears the shared table.
		/// </summary>
		private void ZurueckBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
