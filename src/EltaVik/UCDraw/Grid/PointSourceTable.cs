/*
 * Loads points from an XML-serialized DataTable, reading the X, Y and Z values from configurable
 * column names into three parallel lists and then recording each axis's minimum and maximum. Load
 * must run before the ranges, counts or SaveAs hold any data. SaveAs writes those lists back out
 * as comma-separated lines. A separate static helper turns any DataTable into CSV text with quote
 * escaping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace EltaVik.UCDraw.Grid
{
    public class PointSourceTable : IPointSource
    {
        string sourceFilePath = String.Empty;
        DataTable sourceDataTable = new DataTable();

        /// <summary>
        /// Index i in all three lists forms one point, because Load adds to all of them or to none.
        /// </summary>
        private List<double> x = new List<double>();
        private List<double> y = new List<double>();
        private List<double> z = new List<double>();        

        /// <summary>
        /// These names are looked up in each row during Load, so set them before calling it. A name
        /// the table lacks makes the row indexer throw outside Load's try block.
        /// </summary>
        public string XColumn { get; set; } = "X";
        public string YColumn { get; set; } = "Y";
        public string ZColumn { get; set; } = "Z";

        public PointSourceTable(string filePath) 
        {
            sourceFilePath = filePath;
        }

        /// <summary>
        /// These stay 0 until a Load parses at least one row.
        /// </summary>
        public double XMin { get; private set; }
       
        public double XMax { get; private set; }
      
        public double YMin { get; private set; }
      
        public double YMax { get; private set; }
     
        public double ZMin { get; private set; }
      
        public double ZMax { get; private set; }
      
        /// <summary>
        /// Both counts equal the number of parsed points. Three good rows give 3 and 3, not
        /// distinct grid columns.
        /// </summary>
        int IPointSource.XGridCount => x.Count();

        int IPointSource.YGridCount => y.Count();

        /// <summary>
        /// Quotes are doubled before wrapping. For example, a"b becomes a""b and then "a""b".
        /// </summary>
        private static string EscapeCsvValue(String value)
        {
            if (value.Contains("\""))
            {
                value = value.Replace("\"", "\"\"");
            }

            if (value.Contains(",") || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
            {
                value = "\"" + value + "\"";
            }

            return value;
        }

        /// <summary>
        /// Because of the &amp;&amp; short-circuit, a failed X parse leaves Y and Z unparsed, which
        /// is why all three outs are zeroed first. Parsing uses the current culture, and a DBNull
        /// cell converts to an empty string, so that row fails.
        /// </summary>
        private bool TryParseXyz(DataRow row, out double xValue, out double yValue, out double zValue)
        {
            string xSource = Convert.ToString(row[XColumn]);
            string ySource = Convert.ToString(row[YColumn]);
            string zSource = Convert.ToString(row[ZColumn]);          

            xValue = 0;
            yValue = 0;
            zValue = 0;

            return double.TryParse(xSource, out xValue)
                && double.TryParse(ySource, out yValue)
                && double.TryParse(zSource, out zValue);
        }

        /// <summary>
        /// Writes one header line of column names, then one line per row, using each cell's
        /// ToString.
        /// </summary>
        public static String ConvertDataTableToCsv(DataTable table, bool includeHeaders = true)
        {
            StringBuilder sb = new StringBuilder();

            if (includeHeaders)
            {
                String[] hHeaders = new string[table.Columns.Count];

                for (int i = 0; i < table.Columns.Count; i++)
                {
                    hHeaders[i] = EscapeCsvValue(table.Columns[i].ColumnName);
                }

                sb.AppendLine(string.Join(",", hHeaders));
            }

            foreach (DataRow row in table.Rows)
            {
                String[] fields = new String[table.Columns.Count];
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    fields[i] = EscapeCsvValue(row[i].ToString());
                }

                sb.AppendLine(string.Join(",", fields));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Passing false to the StreamWriter overwrites any existing file.
        /// </summary>
        private static void WriteDataTableToCsvFile(DataTable table, string filePath, bool includeHeaders = true)
        {

            using (StreamWriter writer = new StreamWriter(filePath, false))
            {                
                String content = ConvertDataTableToCsv(table, includeHeaders);
                writer.Write(content);                
            }
        }

        private bool WriteXyzFile(string path)
        {            
            // The shortest list bounds the loop. After Load the three lists are the same length.
            int count = Math.Min(Math.Min(x.Count(), y.Count()), z.Count());

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                // Values use the invariant number format, so the decimal separator never
                // adds extra fields per line.
                sb.AppendLine(x[i].ToString(CultureInfo.InvariantCulture) + "," + y[i].ToString(CultureInfo.InvariantCulture) + "," + z[i].ToString(CultureInfo.InvariantCulture));
            }

            // Write the CSV content to the file
            using (StreamWriter writer = new StreamWriter(path, false))
            {                
                writer.Write(sb.ToString());
            }

            // I/O errors propagate as exceptions, so a returned value is always true.
            return true;
        }

        public bool SaveAs(string path)
        {
            return WriteXyzFile(path);
        }

        public bool Load()
        {
            try
            {
                // A read failure is printed to the console and Load returns false with the lists
                // untouched.
                sourceDataTable.ReadXml(sourceFilePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
         
            // The lists are never cleared here, so every Load call adds its points to those
            // already held.
            foreach (DataRow row in sourceDataTable.Rows)
            {
                double xValue;
                double yValue;
                double zValue;

                if (TryParseXyz(row, out xValue, out yValue, out zValue))
                {
                    x.Add(xValue);
                    y.Add(yValue);
                    z.Add(zValue);
                }
            }

            // The guards are needed because Min and Max throw on an empty sequence.
            if (x.Any())
            {
                XMin = x.Min();
                XMax = x.Max();
            }
            if (y.Any())
            {
                YMin = y.Min();
                YMax = y.Max();
            }
            if (z.Any())
            {
                ZMin = z.Min();
                ZMax = z.Max();
            }
            // Returns true even when no row parsed.
            return true;
        }

    }
}
