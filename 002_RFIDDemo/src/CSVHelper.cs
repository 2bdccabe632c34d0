/*
 * Asks the user for a .csv path with a save dialog and writes a DataTable there: a header line of
 * column names, then one line per row, with every field passed through ReplaceSpecialChars. The
 * result is true only when the dialog is confirmed and writing finishes; a cancel or any exception
 * returns false.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace RFIDDemo
{
    public class CSVHelper
    {
        public static bool ExportToCsv(DataTable dt)
        {
            bool ret = false;
            try
            {
                SaveFileDialog sfDialog = new SaveFileDialog();
                sfDialog.DefaultExt = "*.csv";
                sfDialog.AddExtension = true;
                sfDialog.Filter = "csv files|*.csv";
                sfDialog.OverwritePrompt = true;
                sfDialog.CheckPathExists = true;
                sfDialog.FileName = "";


                if (sfDialog.ShowDialog() == DialogResult.OK && sfDialog.FileName != null)
                {
                    // The file is truncated rather than appended to, and its bytes follow
                    // Encoding.Default of the running platform.
                    using (StreamWriter sw = new StreamWriter(sfDialog.FileName, false, Encoding.Default))
                    {
                        StringBuilder builder = new StringBuilder();


                        foreach (DataColumn column in dt.Columns)
                        {
                            //将标题生成，写到内容第一行
                            builder.Append(ReplaceSpecialChars(column.ColumnName)).Append(",");
                        }
                        //每次都写一行记录，可以很快释放掉string，不占内存
                        sw.WriteLine(builder.ToString().Trim(','));


                        foreach (DataRow row in dt.Rows)
                        {
                            builder = new StringBuilder();
                            foreach (DataColumn column in dt.Columns)
                            {
                                //依次添加行数据到内容中去，每行都要循环所有的列
                                builder.Append(ReplaceSpecialChars(row[column].ToString())).Append(",");
                            }
                            // Trim(',') strips both ends, but each field starts and ends with a
                            // quote, so only the final separator goes; for fields a and b the line
                            // is "<tab>a","<tab>b".
                            sw.WriteLine(builder.ToString().Trim(','));
                        }
                        sw.Flush();
                        sw.Close();
                    }
                    ret = true;
                }

            }
            catch (Exception)
            {
                // Any exception, including one partway through writing, lands here, so a partly
                // written file can remain while false is returned.
                ret = false;
            }
            return ret;
        }

        public static string ReplaceSpecialChars(string input)
        {
            if (input == null) return "";
            input = input.Replace("\"", "\"\"");
            // Doubles embedded quotes and wraps the field in quotes with a tab just after the
            // opening one; He said "hi" becomes "<tab>He said ""hi""". Null becomes an empty
            // string with no quotes at all.
            return '\"' + '\t'.ToString() + input + '\"';
        }
    }
}
