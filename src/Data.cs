/*
 * Holds all class data as static fields shared by every form. The arrays have fixed sizes set by
 * the Max constants, and counters such as NrOfPersonen and NrOfAbsenzen give how many leading
 * entries are valid. Attendance columns are parallel arrays indexed by column: Absenzdatum,
 * Absenznr and Absenzstr, plus Absenz indexed by person and column. Any insert or delete must
 * shift all of them together.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZensuraCE
{
  /// <summary>
  /// Only static members are used; an instance has no state of its own.
  /// </summary>
  public class Data
  {
    //Maximalwerte
    public const int MaxNrOfNotenfenster     = 12; //Gruppen
    public const int MaxNrOfSchnitten        = 20;  //Kopf-Spalten im PocketZensura
    public const int MaxNrOfPersonen         = 50;
    public const int MaxNrOfNotizzeilen      = 5;
    public const int MaxNrOfNoten            = 10; //Zeilen pro Gruppe im PocketZensura
    public const int MaxNrOfAbsenzen         = 100; //Anzahl Absenzfelder im PocketZensura
    /// <summary>
    /// The length to which the attendance grid cuts names.
    /// </summary>
    public const int AnwesenheitNamenlaenge  = 15;
    public const int MaxAnwesenheitsDatenShow= 5;
    
    //Anzeigen bei Absenzen
    public static string PresenceString;
    /// <summary>
    /// With PresenceString, these are the marks that the attendance grid's tap cycle compares and
    /// writes. They have no value until assigned, and a cell that matches none of them becomes
    /// PresenceString.
    /// </summary>
    public static string MissingString;
    public static string ReasonString;
    public static string LateString;

    public static string PocketZensuraFileVersion;
    public static string OriginalFileName;
    public static string Subject;

    //Anzahl Notenblöcke (Gruppen)
    public static int NrOfNotenfenster;
    // Anzahl Spalten für Halbjahresergebnisse und Jahresergebnisse
    public static int NrOfSchnitten=0;
    // Anzahl Personen
    public static int NrOfPersonen=0;

    //Anzahl Notizzeilen 
    public static int[]   NrOfNotizzeilen = new int[MaxNrOfPersonen];
    // Anzahl Noten im PocketZensura
    public static int[,]   NrOfNoten = new int[MaxNrOfPersonen, MaxNrOfNotenfenster];
    // Anzahl Absenzen im PocketZensura
    public static int NrOfAbsenzen=0;
    // Anzahl auf dem PC gelöschter Anwesenheitsspalten
    public static int NrOfDeletedAbsenzen=0;

    // im PocketZensura Nummer und Bezeichnung der Gruppe, Noten-Zeitintervall
    public static string[] Gruppennummer = new string[MaxNrOfNotenfenster];
    public static string[] Zeitintervall = new string[MaxNrOfNotenfenster];
    public static string[] Gruppenbezeichnung = new string[MaxNrOfNotenfenster];
    // im PocketZensura Bezeichnung der Halbjahres- bzw. Jahres-Schnitte
    public static string[] SchnittCaption = new string[MaxNrOfSchnitten];
    // im PocketZensura Verwaltungsnummer, Nachname, Vorname und Geschlecht
    public static string[] PersonId = new string[MaxNrOfPersonen];
    public static string[] Nachname = new string[MaxNrOfPersonen];
    public static string[] Vorname = new string[MaxNrOfPersonen];
    public static string[] Geburtstag = new string[MaxNrOfPersonen];
    public static string[] PersonNotiz = new string[MaxNrOfPersonen];
    public static string[] Geschlecht = new string[MaxNrOfPersonen];
    // nach Export im PocketZensura die aktuellen Halbjahres- und Jahres-Noten
    public static string[] Zeugnis1 = new string[MaxNrOfPersonen];
    public static string[] Zeugnis2 = new string[MaxNrOfPersonen];
    public static string[] Zeugnis3 = new string[MaxNrOfPersonen];
    // im PocketZensura ein Notiztext für jede Person
    public static string[,] Notizzeilen = new string[MaxNrOfPersonen, MaxNrOfNotizzeilen];
    // im PocketZensura die Kopfspalten-Noten für die Schnitte jeder Person
    public static  string[,] PersonenSchnitt = new string[MaxNrOfPersonen, MaxNrOfSchnitten];
    
    // im PocketZensura die gesamte Notentabelle
    public static string[,,,] Noten = new string[MaxNrOfPersonen, MaxNrOfNotenfenster, MaxNrOfNoten, 5];
    // im PocketZensura die Anwesenheitstabelle
    public static string[]    Absenzdatum = new string[MaxNrOfAbsenzen];
    /// <summary>
    /// Absenznr holds each column's number, -1 for a column added on this device. Absenzstr holds
    /// its flag: N when the column was added here, Y once a cell in it was tapped.
    /// </summary>
    public static string[]    Absenznr = new string[MaxNrOfAbsenzen];
    public static string[]    Absenzstr = new string[MaxNrOfAbsenzen];
    /// <summary>
    /// Holds the numbers of removed columns in order of removal; NrOfDeletedAbsenzen counts the
    /// valid entries.
    /// </summary>
    public static string[]    DeletedAbsenznr = new string[MaxNrOfAbsenzen];
    /// <summary>
    /// Absenz[p, c] is person p's mark for column c and moves together with Absenzdatum when a
    /// column is deleted.
    /// </summary>
    public static string[,]   Absenz = new string[MaxNrOfPersonen, MaxNrOfAbsenzen];
    

	
    // mit zurück auf den PC zu sendende Grunddaten
    public static int AktuellePerson=-1;
    public static bool MorePersonenScrollChanges=true;
    public static int AktuellesFenster=-1; // Gruppe
	public static int AktuelleFensterzeile=-1; //Zeige Zeile
    public static bool ProgrammStart=true;
    public static bool ExistingData=false;
    public static bool NotizSave=true;

    public static string FileName="";
    
    /// <summary>
    /// Datum is the attendance view's start date; Datum2 holds each parsed column date while
    /// ShowDates compares it with Datum.
    /// </summary>
    public static DateTime Datum;
    public static DateTime Datum2;

    /// <summary>
    /// Created anew in each attendance form's constructor and emptied when that form closes; column
    /// 0 of the table and style is the Name column.
    /// </summary>
    public static DataGridTableStyle TABGridStyle; // GridStyle für DataTable
    public static DataTable AnwesenheitTAB = null;
    public static DataColumn NameColumn;
    public static DataRow AnwesenheitRow;
    public static string Tablename="Anwesenheit";
    /// <summary>
    /// Array index of the first column shown in the grid, set by ShowDates; grid column c
    /// corresponds to array column GridColumnOffset-1+c.
    /// </summary>
    public static int GridColumnOffset=0;

    public Data()
    {
    }
}
}
