/*
 * Moves tabular data between Excel files and DataTables through NPOI. Import reads the first
 * sheet, taking row 0 as column names. Export writes column names in row 0 and every value as text
 * below them. A ".xls" extension selects the binary format, and any other extension the xlsx
 * format. Errors inside the try blocks are returned through msg rather than thrown.
 */
using System;
using System.Data;
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BrariFen.Utils
{
    //使用开源NPOI.DLL库操作Excel
    //NPOI官网地址：http://npoi.codeplex.com/downloads/get/670053   NPOI.zip
    class ReportUtils
    {
        //从Excle导入数据到DataTable
        public static DataTable ImportExcel(out string msg, string fileName)
        {
            /****读取Excel文件源数据的处理过程****/
            msg = "";
            // The extension keeps its dot and is lower-cased, so "Data.XLSX" gives ".xlsx". A name
            // without a dot throws here, outside the try.
            string ext = fileName.Substring(fileName.LastIndexOf('.'), fileName.Length - fileName.LastIndexOf('.')).ToLower();
            DataTable dt = new DataTable();
            IWorkbook workbook = null;
            // The file is opened before the try, so a missing file throws to the caller instead of
            // setting msg. The finally block closes it otherwise.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                if (".xls" == ext)
                {
                    workbook = new HSSFWorkbook(fs);
                }
                else
                {
                    workbook = new XSSFWorkbook(fs);
                }
                ISheet sheet = workbook.GetSheetAt(0);  //读取第一个sheet
                IRow headerRow = sheet.GetRow(0);   //第一行为标题行
                // LastCellNum is one past the last cell index, hence j < cellCount. LastRowNum is
                // the last row index itself, hence i <= rowCount in the row loop.
                int cellCount = headerRow.LastCellNum;
                int rowCount = sheet.LastRowNum;

                //循环读取表格数据
                //handling header.
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    // Header cells must hold text. A missing header cell or repeated header text
                    // throws, and the catch below then returns the table built so far.
                    DataColumn column = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    dt.Columns.Add(column);
                }

                for (int i = (sheet.FirstRowNum + 1); i <= rowCount; i++)
                {
                    IRow row = sheet.GetRow(i);
                    DataRow dataRow = dt.NewRow();

                    // An absent sheet row still adds an empty DataRow, so row positions match the
                    // sheet.
                    if (row != null)
                    {
                        //handling value.
                        for (int j = row.FirstCellNum; j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                                dataRow[j] = row.GetCell(j);
                        }
                    }

                    dt.Rows.Add(dataRow);
                }

                // On an exception, control falls to the final return, which gives back a partly
                // filled table with msg set.
                return dt;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return dt;
        }

        //数据导出到Excel
        public static void ExportExcel(out string msg, string fileName, DataTable dt)
        {
            msg = "";
            string ext = fileName.Substring(fileName.LastIndexOf('.'), fileName.Length - fileName.LastIndexOf('.')).ToLower();
            IWorkbook workbook = null;
            FileStream fs = null;
            try
            {
                //创建workbook
                if (".xls" == ext)
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();
                }

                //添加Sheet
                ISheet sheet1 = workbook.CreateSheet();

                //向Sheet1中添加数据
                int rcount = dt.Rows.Count;
                int ccount = dt.Columns.Count;

                // Row 0 holds the column names, so data row i is written to sheet row i + 1.
                IRow row1 = sheet1.CreateRow(0);

                ICellStyle titleStyle = workbook.CreateCellStyle();
                titleStyle.VerticalAlignment = VerticalAlignment.Center;
                titleStyle.Alignment = HorizontalAlignment.Center;
                IFont titlefont = workbook.CreateFont();
                titlefont.FontName = "宋体";
                titlefont.FontHeightInPoints = 12;
                titlefont.Boldweight = (short)FontBoldWeight.Bold;
                titleStyle.SetFont(titlefont);

                //列头
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    String colName = dt.Columns[j].ColumnName;
                    ICell cell = row1.CreateCell(j);
                    cell.SetCellValue(dt.Columns[j].ColumnName);
                    cell.CellStyle = titleStyle;
                    // Columns are auto-sized while only the header row exists, so widths fit the
                    // header text only.
                    sheet1.AutoSizeColumn(j);
                }

                ICellStyle dataStyle = workbook.CreateCellStyle();
                dataStyle.VerticalAlignment = VerticalAlignment.Center;
                dataStyle.Alignment = HorizontalAlignment.Center;
                dataStyle.WrapText = true;
                IFont datafont = workbook.CreateFont();
                datafont.FontName = "宋体";
                datafont.FontHeightInPoints = 12;
                dataStyle.SetFont(datafont);

                //数据
                for (int i = 0; i < rcount; i++)
                {
                    row1 = sheet1.CreateRow(i + 1);
                    for (int j = 0; j < ccount; j++)
                    {
                        ICell cell = row1.CreateCell(j);
                        // Every value is written as a string through ToString, so numbers are not
                        // stored as numeric cells.
                        cell.SetCellValue(dt.Rows[i][j].ToString());
                        cell.CellStyle = dataStyle;
                    }
                }

                // The file is created only after the whole workbook is built. FileMode.Create
                // overwrites any existing file, and an earlier exception leaves the disk
                // untouched.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                workbook.Write(fs);
            }
            catch (Exception ex)
            {
                // The method never throws from inside the try, so callers must check msg to detect
                // failure.
                msg = ex.Message;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
