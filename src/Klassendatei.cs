/*
 * Reads and writes a class file as plain text, one value a line: the file version, the original
 * file name and the subject, the marks for present, missing, late and excused, then each list
 * after its count: the persons (id, last name, first name), the attendance columns (date, number,
 * flag, then every person's mark) and the numbers of the columns removed on this device.
 */
using System;
using System.IO;

namespace ZensuraCE
{
	public class Klassendatei
	{
		/// <summary>
		/// Fills Data and its counters from the file and keeps its path in Data.FileName.
		/// </summary>
		public static void Lesen(string datei)
		{
			using(StreamReader r = new StreamReader(datei))
			{
				Data.PocketZensuraFileVersion = r.ReadLine();
				Data.OriginalFileName = r.ReadLine();
				Data.Subject = r.ReadLine();
				Data.PresenceString = r.ReadLine();
				Data.MissingString = r.ReadLine();
				Data.LateString = r.ReadLine();
				Data.ReasonString = r.ReadLine();
				Data.NrOfPersonen = Convert.ToInt32(r.ReadLine());
				for(int i=0;i<Data.NrOfPersonen;i++)
				{
					Data.PersonId[i] = r.ReadLine();
					Data.Nachname[i] = r.ReadLine();
					Data.Vorname[i] = r.ReadLine();
				}
				Data.NrOfAbsenzen = Convert.ToInt32(r.ReadLine());
				for(int j=0;j<Data.NrOfAbsenzen;j++)
				{
					Data.Absenzdatum[j] = r.ReadLine();
					Data.Absenznr[j] = r.ReadLine();
					Data.Absenzstr[j] = r.ReadLine();
					for(int i=0;i<Data.NrOfPersonen;i++)
					{
						Data.Absenz[i,j] = r.ReadLine();
					}
				}
				Data.NrOfDeletedAbsenzen = Convert.ToInt32(r.ReadLine());
				for(int k=0;k<Data.NrOfDeletedAbsenzen;k++)
				{
					Data.DeletedAbsenznr[k] = r.ReadLine();
				}
			}
			Data.FileName = datei;
		}

		/// <summary>
		/// Writes Data in the order that Lesen reads it.
		/// </summary>
		public static void Schreiben(string datei)
		{
			using(StreamWriter w = new StreamWriter(datei))
			{
				w.WriteLine(Data.PocketZensuraFileVersion);
				w.WriteLine(Data.OriginalFileName);
				w.WriteLine(Data.Subject);
				w.WriteLine(Data.PresenceString);
				w.WriteLine(Data.MissingString);
				w.WriteLine(Data.LateString);
				w.WriteLine(Data.ReasonString);
				w.WriteLine(Data.NrOfPersonen);
				for(int i=0;i<Data.NrOfPersonen;i++)
				{
					w.WriteLine(Data.PersonId[i]);
					w.WriteLine(Data.Nachname[i]);
					w.WriteLine(Data.Vorname[i]);
				}
				w.WriteLine(Data.NrOfAbsenzen);
				for(int j=0;j<Data.NrOfAbsenzen;j++)
				{
					w.WriteLine(Data.Absenzdatum[j]);
					w.WriteLine(Data.Absenznr[j]);
					w.WriteLine(Data.Absenzstr[j]);
					for(int i=0;i<Data.NrOfPersonen;i++)
					{
						w.WriteLine(Data.Absenz[i,j]);
					}
				}
				w.WriteLine(Data.NrOfDeletedAbsenzen);
				for(int k=0;k<Data.NrOfDeletedAbsenzen;k++)
				{
					w.WriteLine(Data.DeletedAbsenznr[k]);
				}
			}
		}
	}
}
