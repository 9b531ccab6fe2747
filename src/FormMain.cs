/*
 * Windows Forms window that edits a sensor calibration table in one of three grid layouts and
 * moves it to and from a device over a serial port through ProtocolBIDUT. The add and remove
 * handlers, DutLenght and EquallyTable keep the three grids at the same row count. EquallyTable
 * also copies the value column of the leading grid into the other two and renumbers them. A read
 * fetches the settings block first, applies it to the controls, then rebuilds the grids from the
 * value arrays. A write validates the text boxes and the active grid, then sends settings before
 * values. Read and write disable the main controls while they run, and every exit restores them
 * and closes the port, mostly through Errors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordeNo
{
    /// <summary>
    /// The three grids share one five-column layout: index 0 is the add image, 1 the row number, 2
    /// and 3 the values, and 4 the remove image. Every handler addresses cells by these indexes, so
    /// the column order set in InitializeComponent must stay as it is. Only one grid is visible at
    /// a time, and the radio buttons choose which.
    /// </summary>
    internal class FormMain : Form
    {   
        /// <summary>
        /// In this form it is set only by ButReadData_Click, from bit 1 of the settings flags byte.
        /// It is 1 when that bit reports the 4096 range and 0 for 1024, and it then selects the
        /// matching comboBoxRange item.
        /// </summary>
        public int ChoosenRange;
        /// <summary>
        /// Grid for the volume radio button. Column 2 holds litres and column 3 units (у.е.). It is
        /// the only grid whose units are checked against the 1024 or 4096 range when writing.
        /// </summary>
        private System.Windows.Forms.DataGridView DataGridViewVolume;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button ButWriteData;
        private System.Windows.Forms.Button ButReadData;
        private System.Windows.Forms.Button ButClearTable;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox TextBoxAddressBIDut;
        private System.Windows.Forms.RadioButton RadioButtonRevation;
        private System.Windows.Forms.RadioButton RadioButtonVolume;
        /// <summary>
        /// Grid for the RadioButtonRevation mode. Column 2 holds millimetres, which EquallyTable,
        /// DutLenght and the click handlers write as (row+1)*10. Column 3 holds the volume the user
        /// enters.
        /// </summary>
        private System.Windows.Forms.DataGridView DataGridViewRelative;
        private System.Windows.Forms.Label LabelAddress;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.Button ButDebug;
        private System.Windows.Forms.Button ButExport;
        private System.Windows.Forms.Button ButImport;
        private System.Windows.Forms.ComboBox ImportExportComboBox;
        private System.Windows.Forms.Button ButInfoProgramm;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label SpeedNameLabel;
        private System.Windows.Forms.ComboBox COMPortComboBox;
        private System.Windows.Forms.Label SpeedTextLabel;
        private System.Windows.Forms.CheckBox CheckBoxLiquidCoefficient;
        private System.Windows.Forms.TextBox TextBoxLiquidCoefficient;
        private System.Windows.Forms.Button ButUpdateFirmware;
        private System.Windows.Forms.TextBox OffsetTextBox;
        private System.Windows.Forms.Label OffsetLabel;
        private System.Windows.Forms.DataGridViewImageColumn AddRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn LitersRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;
        private System.Windows.Forms.DataGridViewImageColumn DeleteRows;
        private System.Windows.Forms.DataGridViewImageColumn AddRowsRelative;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelativeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelativeMm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Volume;
        private System.Windows.Forms.DataGridViewImageColumn RemoveRowsRelative;
        private System.Windows.Forms.ComboBox comboBoxRange;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.RadioButton RadioButtonCalculation;
        /// <summary>
        /// Grid for the calculation mode, laid out like DataGridViewRelative. Column 2 holds
        /// millimetres regenerated as (row+1)*10 and column 3 holds litres.
        /// </summary>
        private System.Windows.Forms.DataGridView DataGridViewCalculation;
        private System.Windows.Forms.Label LabelLenghtDUT;
        private System.Windows.Forms.TextBox TextBoxLengthDUT;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        public string name2 { get; set; }
        /// <summary>
        /// Passed as the length argument to GetInfoSensor, ReadSettings and WriteVolume.
        /// </summary>
        int lengthReadBytes = 1024;
        /// <summary>
        /// Flipped on each ButDebug_Click. Its value chooses whether the next DEBUG command carries
        /// 1 or 0. It starts false, so the first click sends 0.
        /// </summary>
        public bool DEBUG = false;      
        /// <summary>
        /// Every open, close and device command in this form goes through this object, and Revesion
        /// writes the chosen port name into its serialPort.
        /// </summary>
        ProtocolBIDUT protocol = new ProtocolBIDUT();
        /// <summary>
        /// Receives the chosen port name in COMPortComboBox_Click and Revesion.
        /// </summary>
        COMport setup = new COMport();
        /// <summary>
        /// A SerialPortHelper of its own over a new COMport, separate from protocol.serialPort.
        /// Read, write and debug ask its IsOpened before they open or close through protocol.
        /// </summary>
        SerialPortHelper serialPort = new SerialPortHelper(new COMport());

        /// <summary>
        /// The images placed in columns 0 and 4 of every row added by code, so those rows show the
        /// same plus and minus buttons as the designer columns.
        /// </summary>
        public Image addRow = Properties.Resources.Plus10;
        public Image removeRow = Properties.Resources.Minus10;
        /// <summary>
        /// Container released in Dispose. InitializeComponent never assigns it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public FormMain()
        {
            // Builds the controls only. The grids stay empty until FormMain_Load gives each its
            // first row.
            InitializeComponent(); 
        }

        // Очистка значений таблиц
        void tables(object sender, EventArgs e)
        {
            // The body runs once (i starts at 1 and 2 ends the loop), so this is a single Cleaner
            // call that leaves each grid with one starting row.
            for (int i = 1; i < 2; i++)
            {
                Cleaner();
            }
        }

        private void UpdateComPortList()
        {
            // GetPortNames lists the ports present right now. Clearing the items also drops any
            // selection, so SelectedIndex is -1 until the user picks again.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            COMPortComboBox.Items.Clear();
            COMPortComboBox.Items.AddRange(ports);
        }

        private void COMPortComboBox_Click(object sender, EventArgs e)
        {
            try
            {
                protocol.CloseCOMport();
                UpdateComPortList();
                // Each click on the drop-down closes the port, rebuilds the list and writes the
                // first listed port into protocol and setup, whatever is selected afterwards.
                // Revesion later takes the selected item instead. With no ports, Items[0] throws
                // and the catch shows the warning.
                protocol.serialPort._serialPort.PortName = COMPortComboBox.Items[0].ToString();
                setup.Name = COMPortComboBox.Items[0].ToString();
            }
            catch
            {
                MessageBox.Show("COM-порт не найден","Внимание",MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        void FormMain_Load(object sender, EventArgs e)
        {
            SpeedTextLabel.Text = "19200";
            UpdateComPortList();
            // ChooseTable runs before the grids have rows. RadioButtonVolume is checked in the
            // designer, so the volume grid is the one shown at start.
            ChooseTable();
            tables(sender, e);
            // Index 0 is 1024 and index 1 is 4096. ButWriteData_Click reads SelectedIndex to pick
            // the check range and flag bit 1.
            comboBoxRange.SelectedItem = comboBoxRange.Items[0];
            // The offset box starts disabled and becomes editable only when ChooseTable enters
            // calculation mode.
            OffsetTextBox.Enabled = false;
        }


        private void UpdateTable_Click(object sender, EventArgs e)
        {
            // Clearing happens only on OK. Cleaner resets all three grids to one row each, not
            // just the visible grid.
            DialogResult dialogResult = MessageBox.Show("После операции очистки таблиц будет невозможно вернуть значения, Продолжить?", "Внимание", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (dialogResult == DialogResult.OK)
                Cleaner();
            if (dialogResult == DialogResult.Cancel)
            { }
        }

        // Экспорт таблицы
        void Export_Click(object sender, EventArgs e)
        {
            ExportTable export = new ExportTable();
            // SelectedItem is compared by reference with the designer items: index 0 is the Excel
            // entry and index 1 the txt entry. The initial text "Формат" is not an item, so until
            // the user picks a format SelectedItem is null and the error branch runs.
            if (ImportExportComboBox.SelectedItem == ImportExportComboBox.Items[0])
            {
                export.ExportExcel(RadioButtonVolume, DataGridViewVolume, DataGridViewRelative, RadioButtonRevation, RadioButtonCalculation, DataGridViewCalculation);
            }
            else if (ImportExportComboBox.SelectedItem == ImportExportComboBox.Items[1])
            {
                export.Export(RadioButtonVolume, RadioButtonRevation, RadioButtonCalculation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
            }
            else
            {
                MessageBox.Show("Невыбран формат для экспорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        // Импорт таблицы
        void Import_Click(object sender, EventArgs e)
        {
            ImportTable import = new ImportTable();
            if (ImportExportComboBox.SelectedItem == ImportExportComboBox.Items[0])
                import.ImportExcel(RadioButtonVolume, RadioButtonRevation, RadioButtonCalculation, DataGridViewVolume, DataGridViewRelative,DataGridViewCalculation);
            else if (ImportExportComboBox.SelectedItem == ImportExportComboBox.Items[1])
            {
                import.ImportTXT(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation, RadioButtonCalculation);
            }
            else
            {
                MessageBox.Show("Невыбран формат для импорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // After either import call, EquallyTable pads the other grids, copies the imported
            // values into them and renumbers them. The unknown-format branch returns before this
            // line.
            EquallyTable();
        }
        /// <summary>
        /// Radio CheckedChanged fires both for the button being checked and for the one being
        /// cleared. One switch therefore runs ChooseTable and EquallyTable twice.
        /// </summary>
        void RadioButtonRevation_CheckedChanged(object sender, EventArgs e)
        {
            ChooseTable();
            EquallyTable();
        }
        void RadioButtonVolume_CheckedChanged(object sender, EventArgs e)
        {
            ChooseTable();
            EquallyTable();
            
        }
        void RadioButtonCalculation_CheckedChanged(object sender, EventArgs e)
        {
            ChooseTable();
            EquallyTable();
        }
        /// <summary>
        /// Shows the grid of whichever radio button is checked and clears the other radio buttons.
        /// Only calculation mode enables OffsetTextBox and TextBoxLengthDUT; the volume and
        /// relative branches disable both.
        /// </summary>
        void ChooseTable()
        {
            if (RadioButtonRevation.Checked == true)
            {
                DataGridViewRelative.Visible = true;
                DataGridViewCalculation.Visible = false;
                DataGridViewVolume.Visible = false;
                
                // Setting Checked to false on a button that is already clear raises no
                // CheckedChanged, so these assignments do not call back into the handlers.
                RadioButtonVolume.Checked = false;
                RadioButtonCalculation.Checked = false;

                TextBoxLengthDUT.Enabled = false;
                OffsetTextBox.Enabled = false;
            }
            if (RadioButtonVolume.Checked == true)
            {
                DataGridViewVolume.Visible = true;
                DataGridViewCalculation.Visible = false;
                DataGridViewRelative.Visible = false;
                
                RadioButtonRevation.Checked = false;
                RadioButtonCalculation.Checked = false;

                TextBoxLengthDUT.Enabled = false;
                OffsetTextBox.Enabled = false;
            }
            if(RadioButtonCalculation.Checked == true)
            {
                DataGridViewCalculation.Visible = true;
                RadioButtonRevation.Checked = false;
                DataGridViewVolume.Visible = false;

                RadioButtonRevation.Checked = false;
                RadioButtonVolume.Checked = false;

                OffsetTextBox.Enabled = true;
                TextBoxLengthDUT.Enabled = true;
            }
        }
        
        // Запись таблицы
        void ButWriteData_Click(object sender, EventArgs e)
        {
            // Writes in a fixed order: port name, open, text box checks, device presence, grid
            // check, settings, then table values. Every failure exit restores the cursor and
            // controls and closes the port. That happens through Errors directly, or through
            // Revesion, CheckInfoSensor, FailedRecord or ExceptionPowerOff. The port is opened
            // only for this operation and closed at the end.
            int CountRows, typeTable;
            int flags = 0;
            double LiquidCoefficient = 0;
            uint TypeLiquidCoefficient = 0;
            // Upper bounds for the units in the volume grid. comboBoxRange index 0 selects 1024
            // and any other index selects 4096.
            int range1024 = 1024;
            int range4096 = 4096;
            
            Cursor.Current = Cursors.WaitCursor;
            closeEventsUser(false);
            // Revesion writes the selected port name before the port is opened and reports its own
            // error when nothing valid is selected.
            if (!Revesion()) return;
            if (!serialPort.IsOpened())
            {
                try
                {
                    protocol.OpenCOMport();
                }
                catch
                {
                    Errors("Ошибка при записи", "Проверьте выбранный COM порт", "Нет ответа от устройства");
                    return;
                }
            }
            bool check_OffsetTextBox;
            int Offset;
            // The offset must parse as a whole number even in the volume and relative modes, where
            // the box is disabled. Empty text fails here, so a fresh form needs a value, for
            // example one filled in by a read.
            check_OffsetTextBox = int.TryParse(OffsetTextBox.Text, out Offset);
            if (check_OffsetTextBox == false)
            {
                Errors("Ошибка при записи", "Неправильно введено смещение", "Неправильно введено смещение");
                return;
            }
            bool check_TextBoxLengthDUT;
            int LengthDUT;
            check_TextBoxLengthDUT = int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (check_TextBoxLengthDUT == false)
            {
                Errors("Ошибка при записи", "Неправильная длина ДУТ", "Неправильная длина ДУТ");
                return;
            }

            // A length under 300 only shows a notice; the write goes on.
            if (LengthDUT < 300)
            { MessageBox.Show("Длина дута не может быть меньше 300 мм", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            // The error needs every grid to be longer than LengthDUT / 10. With 500 the limit is
            // 50 rows, so 51 rows in each grid stops the write, while exactly 50 passes.
            if (DataGridViewVolume.Rows.Count > (LengthDUT / 10) && DataGridViewRelative.Rows.Count > (LengthDUT / 10) && DataGridViewCalculation.Rows.Count > (LengthDUT / 10))
            {
                Errors("Ошибка при записи", "Количетсво точек больше длины датчика уровня топлива. Необходимо удалить точки до длины ДУТа.", "Не верное количество точек, Ошибка при записи.");
                return;
            }
            // The address must fit in one byte, 0 to 255. ButReadData_Click fills this box from
            // answer[5] of the settings reply.
            if (int.TryParse(TextBoxAddressBIDut.Text, out int address) == false || address < 0 || address > 255)
            {
                Errors("Ошибка при записи", "Неправильный сетевой адрес", "Неверный сетевой адрес");
                return;
            }
            // Checks that the device answers before the grid is checked. Only the no-reply code
            // ends the write here.
            if (CheckInfoSensor() == false) { return; }
            // Besides checking the grid, CorrectValueCell returns the table type (0 relative, 1
            // volume, 2 calculation) and the row count, and both are sent with the settings.
            if (comboBoxRange.SelectedIndex == 0)
            {
                if (CorrectValueCell(range1024, out typeTable, out CountRows) == false)
                {
                    Cursor.Current = Cursors.Default;
                    closeEventsUser(true);
                    protocol.CloseCOMport();
                    return;
                }
            }
            else
            {
                if (CorrectValueCell(range4096, out typeTable, out CountRows) == false)
                {
                    Cursor.Current = Cursors.Default;
                    closeEventsUser(true);
                    protocol.CloseCOMport();
                    return;
                }
            }
            if(CheckBoxLiquidCoefficient.Checked == true)
            {
                // Bit 0 of flags marks the coefficient as present. When the box is unticked the
                // else branch clears it and TypeLiquidCoefficient stays 0.
                flags |= 1;
                bool check_TextBoxLiquidCoefficient = double.TryParse(TextBoxLiquidCoefficient.Text, out LiquidCoefficient);
                // The coefficient is scaled by 100000 into a whole number, and the cast drops any
                // fraction: 0.12345 becomes 12345 and 0.123456 also gives 12345. The result must
                // fit 16 bits, which sets the 0.65535 ceiling. On a failed parse the error exit
                // below runs before anything is sent. The decimal separator follows the current
                // culture.
                TypeLiquidCoefficient = (uint)(LiquidCoefficient * 100000);
                if (check_TextBoxLiquidCoefficient == false)
                {
                    Errors("Ошибка при записи", "Не правильный топливный коэффициент", "");
                    return;
                }
                if(TypeLiquidCoefficient > 0xFFFF)
                {
                    Errors("Ошибка при записи","Топливный коэффициент превысил максимального числа 0.65535 ","");
                    TextBoxLiquidCoefficient.Text = "0.65535";
                    return;
                }
            }
            else flags &= ~(1 << 0);
            // Bit 1 of flags carries the range: clear for 1024 and set for 4096. With the
            // coefficient ticked and 4096 chosen, flags is 3 and goes out as one byte.
            if (comboBoxRange.SelectedIndex == 0)
                flags &= ~(1 << 1);
            else
                flags |= 1 << 1;
            // Запись настроек

            protocol.WriteSettings(BIDUTCommand.WRITE_SETTINGS, out byte[] answer2, CountRows, address, typeTable, out bool check_WriteSettings, TypeLiquidCoefficient, Offset, LengthDUT, (byte)flags);
            // Settings go out before the table. A null answer means no reply, and the write stops
            // before any values are sent.
            if (ExceptionPowerOff(answer2) == false) { return; }
            if (check_WriteSettings == false)
            {
                Errors("Ошибка при записи", "Контрольная сумма не совпала[1]", "Нет ответа от устройства");
                return;
            }

            // These are fixed 500-entry buffers filled up to CountRows, the active grid's full row
            // count, so entries past it stay 0. CountRows must not exceed 500. The add handlers
            // stop at 500 rows and DutLenght appends no further than 500.
            int[] Liters = new int[500];
            int[] RelativeValue = new int[500];

            // Запись объема
            if (RadioButtonVolume.Checked == true)
            {for (int i = 0; i < CountRows; i++)
                {
                    // Volume mode sends two arrays: litres from column 2 through WriteVolume and
                    // units from column 3 through WriteRelativeValue. Convert.ToInt32 accepts both
                    // the strings typed into cells and the numbers placed there by code.
                    Liters[i] = System.Convert.ToInt32(DataGridViewVolume.Rows[i].Cells[2].Value);
                    RelativeValue[i] = System.Convert.ToInt32(DataGridViewVolume.Rows[i].Cells[3].Value);

                }
                protocol.WriteVolume(BIDUTCommand.WRITE_VOLUME_VALUE, lengthReadBytes, Liters, out byte[] answer, out bool check_WriteVolume);
                if (FailedRecord(answer) == false) { return; }
                protocol.WriteRelativeValue(BIDUTCommand.WRITE_RELATIVE_VALUE, RelativeValue, out byte[] answer1, out bool check_WriteRelativeValue);
                if (FailedRecord(answer1) == false) {return;}
                if (check_WriteRelativeValue == false)
                {
                    Errors("Ошибка при записи", "Контрольная сумма не совпала[2]", "Нет ответа от устройства");
                    return;
                }
            }
            else if(RadioButtonRevation.Checked == true)
            {
                for (int i = 0; i < CountRows; i++)
                {
                    // The relative and calculation modes send only column 3 through WriteVolume.
                    // The column 2 millimetres are not sent.
                    Liters[i] = System.Convert.ToInt32(DataGridViewRelative.Rows[i].Cells[3].Value);
                }
                protocol.WriteVolume(BIDUTCommand.WRITE_VOLUME_VALUE, lengthReadBytes, Liters, out byte[] answer, out bool check_WriteVolume);
                if (FailedRecord(answer) == false) { return; }
                if (check_WriteVolume==false)
                {
                    Errors("Ошибка при записи", "Контрольная сумма не совпала[3]", "Нет ответа от устройства");
                    return;
                }
            }
            else
            {
                for (int i = 0; i < CountRows; i++)
                {
                    Liters[i] = System.Convert.ToInt32(DataGridViewCalculation.Rows[i].Cells[3].Value);
                    
                }
                protocol.WriteVolume(BIDUTCommand.WRITE_VOLUME_VALUE, lengthReadBytes, Liters, out byte[] answer, out bool check_WriteVolume);
                if (FailedRecord(answer) == false) { return; }
                if (check_WriteVolume == false)
                {
                    Errors("Ошибка при записи", "Контрольная сумма не совпала[3]", "Нет ответа от устройства");
                    return;
                }
                
            }

            // On success the grids are re-aligned, the controls come back and the port is closed.
            EquallyTable();
            closeEventsUser(true);
            Cursor.Current = Cursors.Default;
            protocol.CloseCOMport();
        }
        // Проверка таблицы
        bool CorrectValueCell(int Range, out int typeTable, out int countRows)
        {
            // relative type:0 volume type:1 calculation type:2
            int RowCount = 0;
            // Walks the active grid from the second row, comparing each row with the one above. It
            // stops at the first bad row, colours that cell, and reports through Errors. Passing
            // cells are reset to the dark grey background, so a red mark from an earlier attempt
            // clears once the value is fixed. A grid with zero or one row passes. Every path sets
            // the outputs to the table type (0, 1 or 2) and the grid's full row count.
            if (RadioButtonRevation.Checked == true)
            {
                RowCount = DataGridViewRelative.Rows.Count;
                for (int i = 1; i < RowCount; i++)
                {
                    // Both columns must rise strictly. The generated millimetres in column 2
                    // normally pass, while column 3 values such as 10, 25, 25 fail at the third
                    // row.
                    if (System.Convert.ToInt32(DataGridViewRelative.Rows[i].Cells[2].Value) > System.Convert.ToInt32(DataGridViewRelative.Rows[i - 1].Cells[2].Value))
                    {
                        DataGridViewRelative.Rows[i].Cells[2].Style.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
                    }
                    else
                    {
                        DataGridViewRelative.Rows[i].Cells[2].Style.BackColor = Color.PaleVioletRed;
                        Errors("Ошибка", "Неправильные значения в таблице", "");
                        typeTable = 0;countRows = DataGridViewRelative.Rows.Count; 
                        return false;
                    }
                    if (System.Convert.ToInt32(DataGridViewRelative.Rows[i].Cells[3].Value) > System.Convert.ToInt32(DataGridViewRelative.Rows[i - 1].Cells[3].Value))
                    {
                        DataGridViewRelative.Rows[i].Cells[3].Style.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
                    }
                    else
                    {
                        DataGridViewRelative.Rows[i].Cells[3].Style.BackColor = Color.Red;
                        Errors("Ошибка", "Неправильные значения в таблице\nЧисло должны быть больше предыдущего", "");
                        typeTable = 0; countRows = DataGridViewRelative.Rows.Count; 
                        return false;
                    }
                }
                typeTable = 0; countRows = DataGridViewRelative.Rows.Count; 
                return true;
            }
            else if (RadioButtonVolume.Checked == true)
            {
                RowCount = DataGridViewVolume.Rows.Count;
                for (int i = 1; i < RowCount; i++)
                {
                    // In the volume table each litre value must be greater than the previous one,
                    // and each unit value below Range. For example, with 1024 the units 10, 20,
                    // 1023 pass but 1024 fails.
                    if (System.Convert.ToInt32(DataGridViewVolume.Rows[i].Cells[2].Value) > System.Convert.ToInt32(DataGridViewVolume.Rows[i - 1].Cells[2].Value) && System.Convert.ToInt32(DataGridViewVolume.Rows[i].Cells[3].Value) < Range && System.Convert.ToInt32(DataGridViewVolume.Rows[i - 1].Cells[3].Value) < Range)
                    {
                        DataGridViewVolume.Rows[i].Cells[2].Style.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
                    }
                    else
                    {
                        // A failure in either the litres test or the range test marks column 2,
                        // even when the unit in column 3 is the value out of range.
                        DataGridViewVolume.Rows[i].Cells[2].Style.BackColor = Color.Red;
                        Errors("Ошибка", "Неправильные значения в таблице:\nЗначения не должны превышать диапазон\nЧисло должно быть больше предыдущего", "");
                        typeTable = 1; countRows = DataGridViewVolume.Rows.Count; 
                        return false;
                    }
                }
                typeTable = 1; countRows = DataGridViewVolume.Rows.Count; 
                return true;
            }
            else
            {
                RowCount = DataGridViewCalculation.Rows.Count;
                for (int i = 1; i < RowCount; i++)
                {
                    // Uses the same two strictly rising checks as the relative grid. No range
                    // bound applies to this grid's values.
                    if (System.Convert.ToInt32(DataGridViewCalculation.Rows[i].Cells[2].Value) > System.Convert.ToInt32(DataGridViewCalculation.Rows[i - 1].Cells[2].Value))
                    {
                        DataGridViewCalculation.Rows[i].Cells[2].Style.BackColor = Color.FromArgb(0x40, 0x40, 0x40);
                    }
                    else
                    {
                        DataGridViewCalculation.Rows[i].Cells[2].Style.BackColor = Color.PaleVioletRed;
                        Errors("Ошибка", "Неправильные значения в таблице", "");
                        typeTable = 2; countRows = DataGridViewCalculation.Rows.Count; 
                        return false;
                    }
                    if (System.Convert.ToInt32(DataGridViewCalculation.Rows[i].Cells[3].Value) > System.Convert.ToInt32(DataGridViewCalculation.Rows[i - 1].Cells[3].Value))
                    {
                        DataGridViewCalculation.Rows[i].Cells[3].Style.BackColor = Color.FromArgb(64, 64, 64);
                    }
                    else
                    {
                        DataGridViewCalculation.Rows[i].Cells[3].Style.BackColor = Color.Red;
                        Errors("Ошибка", "Неправильные значения в таблице:\nЧисло должны быть больше предыдущего","");
                        typeTable = 2; countRows = DataGridViewCalculation.Rows.Count; 
                        return false;
                    }
                }
                typeTable = 2; countRows = DataGridViewCalculation.Rows.Count; 
                return true;
            }

        }
        
        // выравние таблицы 
        public void EquallyTable()
        {
            // Picks a leading grid: the one with strictly more rows than both others (TypeEqually
            // 1 volume, 0 relative, 2 calculation), or the checked radio's grid when none is
            // strictly largest. Shorter grids are padded to its length. Its value column is then
            // copied into the others' value columns: volume column 2, relative and calculation
            // column 3. Finally the relative and calculation grids get their numbers and
            // millimetres rewritten.
            int RowCountAll = 0;
            int TypeEqually = 99;
            // TypeEqually объем 1 Calculation 2 релятикс  0
            if ((DataGridViewVolume.Rows.Count > DataGridViewRelative.Rows.Count) && (DataGridViewVolume.Rows.Count > DataGridViewCalculation.Rows.Count))
            {
                RowCountAll = DataGridViewVolume.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    // Worked case: volume has 5 rows and the others 3. Each pass adds at most one
                    // row to each shorter grid, so after two passes all three have 5 and the
                    // remaining passes add nothing.
                    if (DataGridViewRelative.Rows.Count < RowCountAll) DataGridViewRelative.Rows.Add(new Object[] { addRow, DataGridViewRelative.Rows.Count+1,0, 0, removeRow });
                    if (DataGridViewCalculation.Rows.Count < RowCountAll) DataGridViewCalculation.Rows.Add(new Object[] { addRow, DataGridViewRelative.Rows.Count+1,0, 0, removeRow });
                }
                TypeEqually = 1;
            }
            if ((DataGridViewRelative.Rows.Count > DataGridViewVolume.Rows.Count) && (DataGridViewRelative.Rows.Count > DataGridViewCalculation.Rows.Count))
            {
                RowCountAll = DataGridViewRelative.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    if (DataGridViewCalculation.Rows.Count < RowCountAll) DataGridViewCalculation.Rows.Add(new Object[] { addRow, DataGridViewRelative.Rows.Count + 1,0, 0, removeRow });
                    if (DataGridViewVolume.Rows.Count < RowCountAll) DataGridViewVolume.Rows.Add(new Object[] { addRow, DataGridViewVolume.Rows.Count + 1,0, 0, removeRow });
                }
                TypeEqually = 0;
            }
            if (DataGridViewCalculation.Rows.Count > DataGridViewVolume.Rows.Count & DataGridViewCalculation.Rows.Count > DataGridViewRelative.Rows.Count)
            {
                RowCountAll = DataGridViewCalculation.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    if (DataGridViewRelative.Rows.Count < RowCountAll) DataGridViewRelative.Rows.Add(new Object[] { addRow, DataGridViewRelative.Rows.Count + 1, 0, 0, removeRow });
                    if (DataGridViewVolume.Rows.Count < RowCountAll) DataGridViewVolume.Rows.Add(new Object[] { addRow, DataGridViewVolume.Rows.Count + 1, 0, 0, removeRow });
                }
                TypeEqually = 2;
            }
            // This branch covers the case with no strictly largest grid, such as after Cleaner or
            // when all three lengths match, and takes the checked radio's grid as the source. The
            // loop runs to the relative grid's row count and indexes the other two grids up to
            // that count.
            if (TypeEqually == 99)
            {
                RowCountAll = DataGridViewRelative.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    if (RadioButtonRevation.Checked == true)
                    {
                        DataGridViewVolume.Rows[i].Cells[2].Value = DataGridViewRelative.Rows[i].Cells[3].Value;
                        DataGridViewCalculation.Rows[i].Cells[3].Value = DataGridViewRelative.Rows[i].Cells[3].Value;
                    }
                    else if (RadioButtonVolume.Checked == true)
                    {
                        DataGridViewRelative.Rows[i].Cells[3].Value = DataGridViewVolume.Rows[i].Cells[2].Value;
                        DataGridViewCalculation.Rows[i].Cells[3].Value = DataGridViewVolume.Rows[i].Cells[2].Value;
                    }
                    else
                    {
                        DataGridViewVolume.Rows[i].Cells[2].Value = DataGridViewCalculation.Rows[i].Cells[3].Value;
                        DataGridViewRelative.Rows[i].Cells[3].Value = DataGridViewCalculation.Rows[i].Cells[3].Value;
                    }

                }
            }
            if (TypeEqually == 1)
            {
                RowCountAll = DataGridViewVolume.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    DataGridViewRelative.Rows[i].Cells[3].Value = DataGridViewVolume.Rows[i].Cells[2].Value;
                    DataGridViewCalculation.Rows[i].Cells[3].Value = DataGridViewVolume.Rows[i].Cells[2].Value;
                }
            }
            if (TypeEqually == 0)
            {
                RowCountAll = DataGridViewRelative.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    DataGridViewVolume.Rows[i].Cells[2].Value = DataGridViewRelative.Rows[i].Cells[3].Value;
                    DataGridViewCalculation.Rows[i].Cells[3].Value = DataGridViewRelative.Rows[i].Cells[3].Value;
                }
            }
            if (TypeEqually == 2)
            {
                RowCountAll = DataGridViewCalculation.Rows.Count;
                for (int i = 0; i < RowCountAll; i++)
                {
                    DataGridViewVolume.Rows[i].Cells[2].Value = DataGridViewCalculation.Rows[i].Cells[3].Value;
                    DataGridViewRelative.Rows[i].Cells[3].Value = DataGridViewCalculation.Rows[i].Cells[3].Value;
                }
            }
            // The relative and calculation grids get number i + 1 and (i + 1) * 10 mm, so row 0
            // reads 1 and 10 and row 49 reads 50 and 500. Volume row numbers are not touched here;
            // the click handlers set them.
            for (int i = 0; i < RowCountAll; i++)
            {
                DataGridViewRelative.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[2].Value = (i + 1) * 10;

                DataGridViewCalculation.Rows[i].Cells[1].Value = i + 1;
                DataGridViewCalculation.Rows[i].Cells[2].Value = (i + 1) * 10;
            }
            
        }

        void ButReadData_Click(object sender, EventArgs e)
        {
            // Reads the settings block first, then the table values for the table type the
            // settings name. If the form's serialPort reports open, the port is closed and
            // reopened for this read. Settings reach the controls before the grids are cleared. A
            // failure while reading values therefore leaves the new settings shown with emptied
            // grids.
            Cursor.Current = Cursors.WaitCursor;
            closeEventsUser(false);
            if (serialPort.IsOpened() == true)
            {
                protocol.CloseCOMport();
            }
            if (!Revesion()) return;
            try
            {
                protocol.OpenCOMport();
            }
            catch
            {
                Errors("Ошибка при считывании", "Проверьте выбранный COM порт","Нет ответа от устройства");
                return;
            }

            if (CheckInfoSensor() == false) return;
            // The settings answer holds fields at fixed offsets: [5] address, [6] table type,
            // [7..8] row count, [9..10] coefficient, [11] flags, [12..13] offset and [14..15]
            // LengthDUT. The two-byte fields are little-endian.
            protocol.ReadSettings(BIDUTCommand.READ_SETTINGS, lengthReadBytes, out byte[] answer, out bool check_ReadSettings);
            uint typeLiquidCoefficient;
            double LiquidCoefficient;
            if (check_ReadSettings == false)
            {
                Errors("Ошибка при считывании", "Контрольная сумма не совпала[1]", "Нет ответа от устройства");
                return;
            }
        
            // answer[5] is the first field read, so a null answer throws here and the catch ends
            // the read through Errors.
            try { TextBoxAddressBIDut.Text = answer[5].ToString();}
            catch(Exception)
            {
                Errors("Ошибка при считывании", "Проверьте подключение устройства", "Нет ответа от устройства");
                return;
            }
            // Bit 0 sets the coefficient checkbox, and its CheckedChanged handler shows or hides
            // the coefficient text box to match.
            if((answer[11] & 1)!=0)
                CheckBoxLiquidCoefficient.Checked = true;
            else
                CheckBoxLiquidCoefficient.Checked = false;
            if ((answer[11] & 2) != 0)
                ChoosenRange = 1;
            else
                ChoosenRange = 0;
            int TypeTable = answer[6];
            // getTable checks the matching radio button. Its CheckedChanged handlers then run
            // ChooseTable and EquallyTable on the grids as they stand before the clear below.
            getTable(TypeTable);
            
            // Low byte first: bytes 0x2C and 0x01 give 300.
            uint Offset_UINT   = (uint)(answer[12] | answer[13] << 8);
            OffsetTextBox.Text = Offset_UINT.ToString();

            uint LengthDUT_UINT = (uint)(answer[14] | answer[15] << 8);
            TextBoxLengthDUT.Text = LengthDUT_UINT.ToString();

            typeLiquidCoefficient = (uint)(answer[9] | answer[10] << 8);
            uint NumberLiniar = (uint)(answer[7] | answer[8] << 8);
            
            // NumberLiniar is the row count. Above 500 the read stops before the grids are
            // cleared, because the loops below index 500-entry arrays by row.
            if (NumberLiniar > 500)
            {
                Errors("Ошибка", "Превышено количество строк[4]","");
                return;
            }
            // The stored integer is scaled back by 0.00001, so 12345 shows as 0.12345. N5 gives
            // five decimals with the current culture's separators.
            LiquidCoefficient =  typeLiquidCoefficient * 0.00001;
            TextBoxLiquidCoefficient.Text = LiquidCoefficient.ToString("N5");
        
            if (ChoosenRange == 0)
                comboBoxRange.SelectedItem = comboBoxRange.Items[0];
            else
                comboBoxRange.SelectedItem = comboBoxRange.Items[1];
           

            uint[] volume = new uint[500];
            uint[] OhmResistance = new uint[500];

            // All three grids are emptied. Rows are rebuilt from the answer below, and the closing
            // EquallyTable recreates the other two grids.
            DataGridViewVolume.Rows.Clear();
            DataGridViewRelative.Rows.Clear();
            DataGridViewCalculation.Rows.Clear();

            // Чтение теблицы типом объем
            if (RadioButtonVolume.Checked == true)
            {
                byte[] answer1;
                bool check_ReadVolume;
                // Volume mode needs two reads: litres as 4-byte values and units as 2-byte values,
                // each array starting at offset 5. The row count passed to ReadRelativeValue is 0,
                // because the grid has just been cleared.
                protocol.ReadVolume(BIDUTCommand.READ_VOLUME_VALUE, out answer1, out check_ReadVolume);
                protocol.ReadRelativeValue(BIDUTCommand.READ_RELATIVE_VALUE, DataGridViewRelative.Rows.Count, out byte[] answer2, out bool check_ReadRelativeValue);
                if (check_ReadRelativeValue == false || check_ReadVolume == false)
                {
                    Errors("Ошибка при считывании", "Контрольная сумма не совпала[2]","Нет ответа от устройства");
                    return;
                }
                
                // The checksum flags are tested before these null tests. Either failure ends the
                // read through Errors.
                if (FailedRecord(answer1) == false || FailedRecord(answer2) == false)
                    
                {
                    return;
                }

                // Decodes all 500 entries whatever NumberLiniar is, so answer1 must hold at least
                // 2005 bytes and answer2 at least 1005. Entry i of answer1 is bytes 5+4i to 8+4i,
                // low byte first.
                for (int i = 0, j = 0; i < 500; i++, j += 4)
                    volume[i] = (uint)(answer1[5  + j] | answer1[6 + j] << 8 | answer1[7 + j] << 16 | answer1[8 + j] << 24);
                for (int i = 0, j = 0; i < 500; i++, j += 2)
                    OhmResistance[i] = (uint)(answer2[5 + j] | answer2[6 + j] << 8 );
               
               // Only the first NumberLiniar entries become rows, numbered i + 1.
               for (int i = 0; i < NumberLiniar; i++)
               {
                    if (DataGridViewVolume.Rows.Count <= i)
                    { 
                        DataGridViewVolume.Rows.Add(new object[] { addRow, i + 1, 0, 0,removeRow});
                    }
                    DataGridViewVolume.Rows[i].Cells[2].Value = volume[i];
                    DataGridViewVolume.Rows[i].Cells[3].Value = OhmResistance[i];
                    
                }
            }
            else 
            // Чтение теблицы типом сопротивления или расчет
            {
                // The relative and calculation modes share one read. The values go only into
                // column 3 of the relative grid. The closing EquallyTable then finds that grid the
                // longest and copies them into volume column 2 and calculation column 3.
                protocol.ReadVolume(BIDUTCommand.READ_VOLUME_VALUE, out byte[] answer1, out bool check_ReadVolume);
                if (check_ReadVolume == false)
                {
                    Errors("Ошибка при считывании", "Контрольная сумма не совпала[3]","Нет ответа от устройства");
                    return;
                }
                if (ExceptionPowerOff(answer1) == false) { return; }
                for (int i = 0, j = 0; i < 500; i++, j += 4)
                    volume[i] = (uint)(answer1[5 + j] | answer1[6 + j] << 8 | answer1[7 + j] << 16 | answer1[8 + j] << 24);
                for (int i = 0; i < NumberLiniar; i++)
                {
                    if (DataGridViewRelative.Rows.Count <= i)
                    {
                        DataGridViewRelative.Rows.Add(new object[] { addRow, i + 1, 0, 0, removeRow });
                    }
                        DataGridViewRelative.Rows[i].Cells[3].Value = volume[i];
                }
                
            }
            // Success path: the cursor is restored and the port closed before EquallyTable runs,
            // and the controls come back last.
            Cursor.Current = Cursors.Default;
            protocol.CloseCOMport();
            EquallyTable();
            closeEventsUser(true);
        }
        
        void ButUpdateFirmware_Click(object sender, EventArgs e)
        {
            LoaderFirmware loaderFirmware = new LoaderFirmware();
            try
            {
                // With nothing selected, SelectedIndex is -1 and the indexer throws, which the
                // catch turns into the prompt. Otherwise the chosen name is stored in
                // HelpValue.NAMECOM before the firmware dialog opens.
                HelpValue.NAMECOM = COMPortComboBox.Items[COMPortComboBox.SelectedIndex].ToString();
            }
            catch
            {
                MessageBox.Show("Выберете COM-порт","Внимание",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so it is disposed here.
            loaderFirmware.ShowDialog();  
            loaderFirmware.Dispose();
        }
        int status()
        {
            // Maps the GetInfoSensor code to status text: 0 bootloader, 1 no reply, 2 version, 3
            // unknown device. The version shows as answer[5].answer[6], so bytes 1 and 4 read
            // "1.4". Any other code leaves the status box as it was, and the code is returned
            // unchanged to CheckInfoSensor.
            int Status = protocol.GetInfoSensor(BIDUTCommand.READ_VERSION_SOFTWARE, lengthReadBytes, out byte[] answer, out bool bootloader);
            if (Status == 0 || Status == 2)
            {
                if (Status == 0)
                {
                    textBoxStatus.Text = "Устройство в загрузчике";
                    textBoxStatus.BackColor = Color.DimGray;
                }
                else if (Status == 2)
                {
                    textBoxStatus.Text = "Версия ПО в устройстве: " + answer[5].ToString() + "." + answer[6].ToString();
                    textBoxStatus.BackColor = Color.DimGray;
                }
            }
            else if (Status == 1)
            {
                textBoxStatus.Text = "Нет ответа от устройства";
                textBoxStatus.BackColor = Color.DimGray;
            }
            else if (Status == 3)
            {
                textBoxStatus.Text = "Неизвестное устройство";
                textBoxStatus.BackColor = Color.DimGray;
            }
            return Status;
        }

        // добавление  строки          
        void DataGridViewVolume_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Adds or removes a row in all three grids together, so their counts stay equal.
            // Column 0 inserts after the clicked row while the grid has at most 499 rows, which
            // caps it at 500. Column 4 removes the clicked row only while every grid has more than
            // one row, so the last row cannot go. The status box then compares the count with
            // LengthDUT / 10.
            int LengthDUT;
            // A failed parse leaves LengthDUT at 0, and then any row count gets the
            // too-many-points warning.
            int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (e.ColumnIndex == 0)
                if(DataGridViewVolume.Rows.Count <= 499)
                {
                    // The numbers given to inserted rows are overwritten by the renumbering loop
                    // at the end.
                    DataGridViewCalculation.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10,0, removeRow});
                    DataGridViewRelative.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10,0, removeRow});
                    DataGridViewVolume.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, 0, 0,removeRow });
                    // Example: LengthDUT 500 gives 50. With 49 rows the too-few warning shows,
                    // with 51 the too-many warning, and exactly 50 blanks the box.
                    if(LengthDUT/10 > DataGridViewVolume.Rows.Count )
                    {
                        textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                        textBoxStatus.BackColor = Color.FromArgb(204, 204, 0);
                        
                    }
                    else if(LengthDUT / 10 < DataGridViewVolume.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                        textBoxStatus.BackColor = Color.DarkRed;
                    }
                    else
                    {
                        textBoxStatus.Text = " ";
                        textBoxStatus.BackColor = Color.DimGray;
                    }

                    EquallyTable();
                }
            if (e.ColumnIndex == 4 && e.RowIndex >= 0 &&
                DataGridViewRelative.RowCount > 1 && DataGridViewVolume.RowCount > 1 &&
                DataGridViewCalculation.RowCount > 1)
            {
                DataGridViewVolume.Rows.RemoveAt(e.RowIndex);
                DataGridViewRelative.Rows.RemoveAt(e.RowIndex);
                DataGridViewCalculation.Rows.RemoveAt(e.RowIndex);
                if (LengthDUT / 10 > DataGridViewVolume.Rows.Count)
                {
                    textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                    textBoxStatus.BackColor = Color.FromArgb(204, 204, 0);

                }
                else if (LengthDUT / 10 < DataGridViewVolume.Rows.Count)
                {
                    textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                    textBoxStatus.BackColor = Color.DarkRed;
                }
                else
                {
                    textBoxStatus.Text = " ";
                    textBoxStatus.BackColor = Color.DimGray;
                }
            }
            EquallyTable();

            // Volume row numbers are set here because EquallyTable renumbers only the relative and
            // calculation grids.
            int row = DataGridViewVolume.RowCount;
            for (int i = 0; i < row; i++)
            {
                DataGridViewVolume.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[2].Value = (i + 1) * 10;
                DataGridViewCalculation.Rows[i].Cells[1].Value = i + 1;
                DataGridViewCalculation.Rows[i].Cells[2].Value = (i + 1) * 10;
            }
        }
        void DataGridViewRelative_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Follows the same add and remove rules as DataGridViewVolume_CellContentClick,
            // counted on the relative grid. The differences are the warning colour and a single
            // EquallyTable call, made after either action.
            int LengthDUT;
            int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (e.ColumnIndex == 0)
                if (DataGridViewRelative.Rows.Count <= 499)
                {
                    DataGridViewCalculation.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10, 0 , removeRow});
                    DataGridViewRelative.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10, 0, removeRow });
                    DataGridViewVolume.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, 0, 0, removeRow });
                    if (LengthDUT / 10 > DataGridViewRelative.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                        textBoxStatus.BackColor = Color.FromArgb(255, 175, 25);

                    }
                    else if (LengthDUT / 10 < DataGridViewRelative.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                        textBoxStatus.BackColor = Color.DarkRed;
                    }
                    else
                    {
                        textBoxStatus.Text = " ";
                        textBoxStatus.BackColor = Color.DimGray;
                    }
                }
            if (e.ColumnIndex == 4 && e.RowIndex >= 0 &&
                DataGridViewRelative.RowCount > 1 && DataGridViewVolume.RowCount > 1 &&
                DataGridViewCalculation.RowCount > 1)
            {
                {
                    DataGridViewVolume.Rows.RemoveAt(e.RowIndex);
                    DataGridViewRelative.Rows.RemoveAt(e.RowIndex);
                    DataGridViewCalculation.Rows.RemoveAt(e.RowIndex);
                    if (LengthDUT / 10 > DataGridViewRelative.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                        textBoxStatus.BackColor = Color.FromArgb(255, 175, 25);

                    }
                    else if (LengthDUT / 10 < DataGridViewRelative.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                        textBoxStatus.BackColor = Color.DarkRed;
                    }
                    else
                    {
                        textBoxStatus.Text = " ";
                        textBoxStatus.BackColor = Color.DimGray;
                    }
                }
            }
            EquallyTable();

            int row = DataGridViewRelative.RowCount;
            for (int i = 0; i < row; i++)
            {
                DataGridViewVolume.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[2].Value = (i + 1) * 10;
                DataGridViewCalculation.Rows[i].Cells[1].Value = i + 1;
                DataGridViewCalculation.Rows[i].Cells[2].Value = (i + 1) * 10;
            }
        }
        void DataGridViewCalculation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Follows the same rules again, counted on the calculation grid. Its balanced case
            // sets the status text to empty rather than to a single space.
            int LengthDUT;
            int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (e.ColumnIndex == 0)
                if (DataGridViewCalculation.Rows.Count <= 499)
                {
                    DataGridViewCalculation.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10, 0, removeRow });
                    DataGridViewRelative.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, (e.RowIndex + 1) * 10, 0, removeRow });
                    DataGridViewVolume.Rows.Insert(e.RowIndex + 1, new Object[] { addRow, e.RowIndex, 0, 0, removeRow });
                    if (LengthDUT / 10 > DataGridViewCalculation.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                        textBoxStatus.BackColor = Color.FromArgb(255, 175, 25);

                    }
                    else if (LengthDUT / 10 < DataGridViewCalculation.Rows.Count)
                    {
                        textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                        textBoxStatus.BackColor = Color.DarkRed;
                    }
                    else
                    {
                        textBoxStatus.Text = "";
                        textBoxStatus.BackColor = Color.DimGray;
                    }
                }
            if (e.ColumnIndex == 4 && e.RowIndex >= 0 &&
              DataGridViewRelative.RowCount > 1 && DataGridViewVolume.RowCount > 1 &&
              DataGridViewCalculation.RowCount > 1)
            {

                DataGridViewVolume.Rows.RemoveAt(e.RowIndex);
                DataGridViewRelative.Rows.RemoveAt(e.RowIndex);
                DataGridViewCalculation.Rows.RemoveAt(e.RowIndex);
                if (LengthDUT / 10 > DataGridViewCalculation.Rows.Count)
                {
                    textBoxStatus.Text = "Внимание. Количество точек меньше длины ДУТа";
                    textBoxStatus.BackColor = Color.FromArgb(255, 175, 25);

                }
                else if (LengthDUT / 10 < DataGridViewCalculation.Rows.Count)
                {
                    textBoxStatus.Text = "Внимание. Количество точек больше длины ДУТа";
                    textBoxStatus.BackColor = Color.DarkRed;
                }
                else
                {
                    textBoxStatus.Text = " ";
                    textBoxStatus.BackColor = Color.DimGray;
                }
            }
            EquallyTable();
            
            int row = DataGridViewCalculation.RowCount;
            for (int i = 0; i < row; i++)
            {
                DataGridViewVolume.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[1].Value = i + 1;
                DataGridViewRelative.Rows[i].Cells[2].Value = (i + 1) * 10;
                DataGridViewCalculation.Rows[i].Cells[1].Value = i + 1;
                DataGridViewCalculation.Rows[i].Cells[2].Value = (i + 1) * 10;
            }
        }

        /// <summary>
        /// Maps the device's table type: 0 is relative, 1 is volume and any other value is
        /// calculation. Setting Checked raises the radio handlers, so ChooseTable and EquallyTable
        /// run as well.
        /// </summary>
        public void getTable(int TypeTable)
        {
            if (TypeTable == 0)
            {
                RadioButtonRevation.Checked = true;
                DataGridViewRelative.Visible = true;
                RadioButtonVolume.Checked = false;
                DataGridViewVolume.Visible = false;
                DataGridViewCalculation.Visible = false;
                RadioButtonCalculation.Checked = false;
            }
            else if (TypeTable == 1)
            {
                RadioButtonVolume.Checked = true; DataGridViewVolume.Visible = true;
                RadioButtonRevation.Checked = false; DataGridViewRelative.Visible = false;
                DataGridViewCalculation.Visible = false;
                RadioButtonCalculation.Checked = false;
            }
            else
            {
                DataGridViewCalculation.Visible = true; RadioButtonCalculation.Checked = true;
                RadioButtonVolume.Checked = false; DataGridViewVolume.Visible = false;
                RadioButtonRevation.Checked = false; DataGridViewRelative.Visible = false;
            }
        }
        // Проверка введённых данных
        void DataGridViewRelative_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Only columns 3 and 4 are tested, and column 4 is the read-only remove image. A value
            // that is not an Int32 only brings up a message. e.ParsingApplied stays false, so the
            // grid's own parsing still takes the entered text.
            if (e.ColumnIndex == 3 | e.ColumnIndex == 4)
            {
                if (Int32.TryParse((string)e.Value, out int check) == false)
                {
                    MessageBox.Show("Неправильные значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        void DataGridViewVolume_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
           // In the volume grid the litres in column 2 are not tested here; the digit-only key
           // filter is what limits them.
           if (e.ColumnIndex == 3 | e.ColumnIndex == 4)
            {
                if (Int32.TryParse((string)e.Value, out int check) == false)
                {
                    MessageBox.Show("Неправильные значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        void DataGridViewCalculation_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 3 | e.ColumnIndex == 4)
            {
                if (Int32.TryParse((string)e.Value, out int check) == false)
                {
                    MessageBox.Show("Неправильные значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        void DataGridViewRelative_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // An empty cell cancels validation, which keeps focus in the cell until it has a
            // value. The message goes into the row's ErrorText.
            if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                DataGridViewRelative.Rows[e.RowIndex].ErrorText = "Ячейки не могут быть пустыми";
                e.Cancel = true;
            }
        }
        void DataGridViewVolume_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                DataGridViewVolume.Rows[e.RowIndex].ErrorText = "Ячейки не могут быть пустыми";
                e.Cancel = true;
            }
        }
        void DataGridViewCalculation_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
            {
                DataGridViewCalculation.Rows[e.RowIndex].ErrorText = "Ячейки не могут быть пустыми";
                e.Cancel = true;
            }
        }
        //Ограничения на ввод только цифр
        void DataGridViewRelative_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox between cells, so the handler is removed before
            // it is added to keep a single subscription.
            e.Control.KeyPress -= new KeyPressEventHandler(Control_NumberPress);
            e.Control.KeyPress += new KeyPressEventHandler(Control_NumberPress);
        }

        void DataGridViewVolume_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Control_NumberPress);
            e.Control.KeyPress += new KeyPressEventHandler(Control_NumberPress);
        }
        void DataGridViewCalculation_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Control_NumberPress);
            e.Control.KeyPress += new KeyPressEventHandler(Control_NumberPress);
        }
        void Control_NumberPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes, and any other non-digit is swallowed. Minus signs,
            // separators and spaces cannot be typed, so cells take only non-negative whole numbers
            // from the keyboard.
            if (!(e.KeyChar == (char)8)) e.Handled = !Char.IsDigit(e.KeyChar);
        }
        

        // Ограничение на события пользователя
        public void closeEventsUser(bool Event)
        {
            // true enables and false disables the same set of controls around device operations.
            // The COM port list, address, offset and coefficient boxes are left as they are.
            // Enabling turns TextBoxLengthDUT on whatever mode ChooseTable left it in.
            if (Event == true)
            {
                ButExport.Enabled = true; ButImport.Enabled = true; ButReadData.Enabled = true; ButWriteData.Enabled = true; 
                RadioButtonRevation.Enabled = true; RadioButtonVolume.Enabled = true; RadioButtonCalculation.Enabled = true; 
                ButClearTable.Enabled = true; ButUpdateFirmware.Enabled = true; comboBoxRange.Enabled = true;
                CheckBoxLiquidCoefficient.Enabled = true;
                TextBoxLengthDUT.Enabled = true;
            }
            else
            {
                ButExport.Enabled = false; ButImport.Enabled = false; ButReadData.Enabled = false; ButWriteData.Enabled = false; 
                RadioButtonRevation.Enabled = false; RadioButtonVolume.Enabled = false; RadioButtonCalculation.Enabled = false;
                ButClearTable.Enabled = false; ButUpdateFirmware.Enabled = false; comboBoxRange.Enabled= false;
                CheckBoxLiquidCoefficient.Enabled = false;
                TextBoxLengthDUT.Enabled = false;
            }
        }

        //Debug 
        void ButDebug_Click(object sender, EventArgs e)
        {
            // Sends DEBUG with 1 while the flag is set and with 0 while it is clear, then flips
            // the flag whether or not the device answered. The port is reopened for each click and
            // closed afterwards.
            if (DEBUG == true)
            {

                if (!Revesion()) return;
                if (serialPort.IsOpened())
                {
                    protocol.CloseCOMport();
                }
                protocol.OpenCOMport();
                protocol.DebugBIDut(BIDUTCommand.DEBUG, 1, out byte[] answer1, out bool check_Debug);
                if(answer1 == null)
                {
                    MessageBox.Show("Проверьте настройки устройства", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                protocol.CloseCOMport();
                DEBUG = false;
            }
            else
            {
                if (!Revesion()) return;
                if (serialPort.IsOpened())
                {
                    protocol.CloseCOMport();
                }
                protocol.OpenCOMport();
                protocol.DebugBIDut(BIDUTCommand.DEBUG, 0, out byte[] answer1, out bool check_Debug);
                
                if (answer1 == null)
                {
                    MessageBox.Show("Проверьте настройки устройства", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                protocol.CloseCOMport();
                DEBUG = true;
            }
        }  

        //выйти без записи данных 
        bool FailedRecord(byte[] answer)
        {
            // Used after value transfers. A null answer means no reply, reported through Errors,
            // which closes the port and re-enables the controls.
            if (answer == null)
            {
                Errors("Ошибка при записи", "Не удалось записать данные[4]", "Нет ответа от устройства");
                return false;
            }
            else
                return true;
        }

        // Выйти с записью данных 
        bool ExceptionPowerOff(byte[] answer)
        {
            

            // Applies the same null test as FailedRecord with a disconnection message, after the
            // settings write and the single-array read.
            if (answer == null)
            {
                Errors("Устройство отключено от сети", "Проверьте подключение устройства[5]", "Нет ответа от устройства");
                
                return false;
            }
            else
                return true;
        }
        
        // проверка как выбрали порт
        public bool Revesion()
        {
            // Copies the selected port name into the protocol's port and into setup. With nothing
            // selected SelectedIndex is -1 and the indexer throws. Any exception from setting
            // PortName lands in the same catch and shows the wrong-port message.
            try
            {
                protocol.serialPort._serialPort.PortName = COMPortComboBox.Items[COMPortComboBox.SelectedIndex].ToString();
                setup.Name = protocol.serialPort._serialPort.PortName;
                
            }
            catch (Exception )
            {
                Errors("Ошибка", "Неверный COM-порт. Проверьте подключение устройства, сетевой адрес, номер COM-порта[1]","");
                return false;
            }
            return true;
        }
        //Очистить 
        public void Cleaner()
        {
            // Leaves each grid with exactly one row. Volume starts at 0 litres, and relative and
            // calculation start at 10 mm, matching the (row+1)*10 rule.
            DataGridViewRelative.Rows.Clear();
            DataGridViewVolume.Rows.Clear();
            DataGridViewCalculation.Rows.Clear();
            DataGridViewVolume.Rows.Add(new object[] { addRow, 1, 0, 0, removeRow });
            DataGridViewRelative.Rows.Add(new object[] { addRow, 1, 10, 0, removeRow });
            DataGridViewCalculation.Rows.Add(new object[] { addRow, 1, 10, 0, removeRow });
        }
        // Проверка на наличие датчика уровня 
        public bool CheckInfoSensor()
        {
            // Each status() call queries the device again, so reaching the bootloader test costs a
            // second query, whose answer may differ from the first. Only a code of 1 on the first
            // query returns false, after this method itself restores the controls, port and
            // cursor; any other first code returns true.
            if (status() == 1)
            {
                textBoxStatus.Text = "Устройство не найдено";
                closeEventsUser(true);
                protocol.CloseCOMport();
                Cursor.Current = Cursors.Default;
                return false;
            }
            else if (status() == 0)
            {
                textBoxStatus.Text = "Устройство в загрузчике";
                return true;
            }
            else
                return true;
        }
        void ButInfoProgramm_Click(object sender, EventArgs e)
        {
            InfoProgram infoProgram = new InfoProgram();
            infoProgram.ShowDialog();
        }
        void CheckBoxLiquidCoefficient_CheckedChanged(object sender, EventArgs e)
        {
            // The coefficient box is shown only while the checkbox is ticked, and
            // ButWriteData_Click reads it only in that case.
            if (CheckBoxLiquidCoefficient.Checked == true)
            {
                TextBoxLiquidCoefficient.Visible = true;
            }
            else
                TextBoxLiquidCoefficient.Visible = false;
            
        }
        private void Errors(string ErrorEvent,string ErrorMessage, string ErrorStatus)
        {
          // Shared failure exit. ErrorEvent is the message box title and ErrorMessage its text.
          // The status box gets ErrorStatus, which may be empty. The cursor, controls and port are
          // then reset, so callers only need to return afterwards.
          MessageBox.Show(ErrorMessage,ErrorEvent , MessageBoxButtons.OK, MessageBoxIcon.Error);
          textBoxStatus.Text = ErrorStatus;
          Cursor.Current = Cursors.Default;
          closeEventsUser(true);
          protocol.CloseCOMport();
        }

        private void TextBoxLengthDUT_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including when ButReadData_Click fills the box; that
            // resize happens before the read clears the grids.
            DutLenght();
        }

        private void TextBoxLengthDUT_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release runs DutLenght again after TextChanged. Enter also checks the
            // result: a length under 300 gives a notice, and otherwise the active grid's row count
            // is compared with LengthDUT / 10.
            DutLenght();
            int LengthDUT;
            int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (e.KeyCode == Keys.Return)
            {
                if (LengthDUT < 300)
                { MessageBox.Show("Длина дута не может быть меньше 300 мм", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                else if (RadioButtonVolume.Checked == true)
                {
                    if (DataGridViewVolume.Rows.Count > (LengthDUT / 10))
                    {
                        MessageBox.Show("Количетсво точек больше длины датчика уровня топлива. Необходимо удалить точки до долины ДУТа.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } 
                else if (RadioButtonRevation.Checked == true)
                {
                    if (DataGridViewRelative.Rows.Count > (LengthDUT / 10))
                    {
                        MessageBox.Show("Количетсво точек больше длины датчика уровня топлива. Необходимо удалить точки до длины ДУТа.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (RadioButtonCalculation.Checked == true)
                {
                    if (DataGridViewCalculation.Rows.Count > (LengthDUT / 10))
                    {
                        MessageBox.Show("Количетсво точек больше длины датчика уровня топлива. Необходимо удалить точки до длины ДУТа.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            
        }
        void DutLenght()
        {
            // Resizes the grids toward LengthDUT / 10 rows. It counts the active grid's rows whose
            // value cell is not "0" (column 2 in volume mode, column 3 otherwise). It then trims
            // all three grids to one more row than that count and appends rows up to the target.
            // Non-numeric text leaves the grids untouched.
            int CountRow = 0;
            bool check_TextBoxLengthDUT;
            int LengthDUT;
            check_TextBoxLengthDUT = int.TryParse(TextBoxLengthDUT.Text, out LengthDUT);
            if (check_TextBoxLengthDUT == false)
            {
                return;
            }
            // Any exception while counting, such as one from a null cell value, ends the count
            // with what was counted so far.
            try
            {
                for (int i = 0; i < DataGridViewCalculation.Rows.Count; i++)
                {
                    if (RadioButtonVolume.Checked == true && ((DataGridViewVolume.Rows[i].Cells[2].Value.ToString() != "0")) && (DataGridViewVolume.Rows[i].Cells[3].Value != null))
                    {
                        CountRow++;
                    }
                    if (RadioButtonRevation.Checked == true && ((DataGridViewRelative.Rows[i].Cells[3].Value.ToString() != "0")) && (DataGridViewRelative.Rows[i].Cells[3].Value != null))
                    {
                        CountRow++;
                    }
                    if (RadioButtonCalculation.Checked == true && ((DataGridViewCalculation.Rows[i].Cells[3].Value.ToString() != "0")) && (DataGridViewCalculation.Rows[i].Cells[3].Value != null))
                    {
                        CountRow++;
                    }
                }
            }
            catch
            {

            }

            if (DataGridViewCalculation.Rows.Count > CountRow)
            {

                int row = DataGridViewCalculation.Rows.Count;
                // Removes rows from the end while i > CountRow, so CountRow + 1 rows remain: 10
                // rows with 2 counted leave 3. The count is not of leading rows, so zeros in the
                // middle still lower it while trimming cuts from the end.
                for (int i = row - 1; i > CountRow; i--)
                {
                    DataGridViewVolume.Rows.RemoveAt(i);
                    DataGridViewRelative.Rows.RemoveAt(i);
                    DataGridViewCalculation.Rows.RemoveAt(i);
                }
            }
            // A second pass measured on the volume grid. When the grids are equal in length after
            // the first pass, it removes nothing.
            if (DataGridViewVolume.Rows.Count > CountRow)
            { 
                int row = DataGridViewVolume.Rows.Count;
                for (int i = row - 1; i > CountRow; i--)
                {
                    DataGridViewVolume.Rows.RemoveAt(i);
                    DataGridViewRelative.Rows.RemoveAt(i);
                    DataGridViewCalculation.Rows.RemoveAt(i);
                }
            }
            // A single remaining row is cleared too, so the loop below rebuilds from row 1. If
            // LengthDUT / 10 is 0, for example while "5" is typed on the way to "500", the grids
            // stay empty.
            if(DataGridViewCalculation.Rows.Count == 1)
            {
                DataGridViewVolume.Rows.Clear();
                DataGridViewRelative.Rows.Clear();
                DataGridViewCalculation.Rows.Clear();
            }
            if (DataGridViewVolume.Rows.Count == 1)
            {
                DataGridViewVolume.Rows.Clear();
                DataGridViewRelative.Rows.Clear();
                DataGridViewCalculation.Rows.Clear();
            }

            // Rows are appended up to LengthDUT / 10, and to no more than the 500 rows the device
            // holds. With 3 counted rows and a length of 500, 4 rows are kept and rows labelled 5
            // to 50 are added with 50 to 500 mm.
            for (int i = DataGridViewCalculation.Rows.Count; i < Math.Min(LengthDUT / 10, 500); i++)
            { 
                DataGridViewVolume.Rows.Add(new Object[] { addRow, i + 1, 0, 0, removeRow });
                DataGridViewRelative.Rows.Add(new Object[] { addRow, i + 1, (i + 1) * 10,0, removeRow });
                DataGridViewCalculation.Rows.Add(new Object[] { addRow, i + 1, (i + 1) * 10,0, removeRow });
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All three grids sit at (123, 0) with the same size, so Visible alone
        /// decides which one shows. RadioButtonRevation and CheckBoxLiquidCoefficient start hidden
        /// and RadioButtonVolume starts checked. ImportExportComboBox lists Excel then txt, and
        /// comboBoxRange lists 1024 then 4096, which are the indexes the handlers compare against.
        /// Users cannot add grid rows directly, so rows come only from code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.DataGridViewVolume = new System.Windows.Forms.DataGridView();
            this.AddRows = new System.Windows.Forms.DataGridViewImageColumn();
            this.IDRows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LitersRows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteRows = new System.Windows.Forms.DataGridViewImageColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ButClearTable = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.TextBoxAddressBIDut = new System.Windows.Forms.TextBox();
            this.RadioButtonRevation = new System.Windows.Forms.RadioButton();
            this.RadioButtonVolume = new System.Windows.Forms.RadioButton();
            this.DataGridViewRelative = new System.Windows.Forms.DataGridView();
            this.AddRowsRelative = new System.Windows.Forms.DataGridViewImageColumn();
            this.RelativeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelativeMm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveRowsRelative = new System.Windows.Forms.DataGridViewImageColumn();
            this.LabelAddress = new System.Windows.Forms.Label();
            this.ButDebug = new System.Windows.Forms.Button();
            this.ButExport = new System.Windows.Forms.Button();
            this.ImportExportComboBox = new System.Windows.Forms.ComboBox();
            this.ButImport = new System.Windows.Forms.Button();
            this.ButReadData = new System.Windows.Forms.Button();
            this.ButWriteData = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SpeedTextLabel = new System.Windows.Forms.Label();
            this.SpeedNameLabel = new System.Windows.Forms.Label();
            this.COMPortComboBox = new System.Windows.Forms.ComboBox();
            this.CheckBoxLiquidCoefficient = new System.Windows.Forms.CheckBox();
            this.TextBoxLiquidCoefficient = new System.Windows.Forms.TextBox();
            this.ButUpdateFirmware = new System.Windows.Forms.Button();
            this.OffsetTextBox = new System.Windows.Forms.TextBox();
            this.OffsetLabel = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ButInfoProgramm = new System.Windows.Forms.Button();
            this.comboBoxRange = new System.Windows.Forms.ComboBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.RadioButtonCalculation = new System.Windows.Forms.RadioButton();
            this.DataGridViewCalculation = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.LabelLenghtDUT = new System.Windows.Forms.Label();
            this.TextBoxLengthDUT = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewRelative)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCalculation)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewVolume
            // 
            this.DataGridViewVolume.AllowUserToAddRows = false;
            this.DataGridViewVolume.AllowUserToResizeColumns = false;
            this.DataGridViewVolume.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DataGridViewVolume.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewVolume.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewVolume.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewVolume.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewVolume.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddRows,
            this.IDRows,
            this.LitersRows,
            this.Units,
            this.DeleteRows});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewVolume.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewVolume.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.DataGridViewVolume.GridColor = System.Drawing.Color.White;
            this.DataGridViewVolume.Location = new System.Drawing.Point(123, 0);
            this.DataGridViewVolume.Margin = new System.Windows.Forms.Padding(0);
            this.DataGridViewVolume.Name = "DataGridViewVolume";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewVolume.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewVolume.RowHeadersVisible = false;
            this.DataGridViewVolume.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewVolume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewVolume.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewVolume.Size = new System.Drawing.Size(211, 603);
            this.DataGridViewVolume.TabIndex = 0;
            this.DataGridViewVolume.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewVolume_CellContentClick);
            this.DataGridViewVolume.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DataGridViewVolume_CellParsing);
            this.DataGridViewVolume.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewVolume_CellValidating);
            this.DataGridViewVolume.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridViewVolume_EditingControlShowing);
            // 
            // AddRows
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.AddRows.DefaultCellStyle = dataGridViewCellStyle5;
            this.AddRows.HeaderText = "+";
            this.AddRows.Image = global::NordeNo.Properties.Resources.Plus10;
            this.AddRows.Name = "AddRows";
            this.AddRows.ReadOnly = true;
            this.AddRows.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AddRows.Width = 30;
            // 
            // IDRows
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.IDRows.DefaultCellStyle = dataGridViewCellStyle6;
            this.IDRows.HeaderText = "№";
            this.IDRows.Name = "IDRows";
            this.IDRows.ReadOnly = true;
            this.IDRows.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IDRows.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IDRows.Width = 30;
            // 
            // LitersRows
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.LitersRows.DefaultCellStyle = dataGridViewCellStyle7;
            this.LitersRows.HeaderText = "Литры";
            this.LitersRows.Name = "LitersRows";
            this.LitersRows.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LitersRows.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LitersRows.Width = 50;
            // 
            // Units
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.Units.DefaultCellStyle = dataGridViewCellStyle8;
            this.Units.HeaderText = "у.е.";
            this.Units.Name = "Units";
            this.Units.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Units.Width = 50;
            // 
            // DeleteRows
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = null;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.DeleteRows.DefaultCellStyle = dataGridViewCellStyle9;
            this.DeleteRows.HeaderText = "-";
            this.DeleteRows.Image = global::NordeNo.Properties.Resources.Minus10;
            this.DeleteRows.Name = "DeleteRows";
            this.DeleteRows.ReadOnly = true;
            this.DeleteRows.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeleteRows.Width = 30;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.DimGray;
            this.statusStrip1.Location = new System.Drawing.Point(0, 603);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(458, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ButClearTable
            // 
            this.ButClearTable.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButClearTable.FlatAppearance.BorderSize = 2;
            this.ButClearTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButClearTable.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButClearTable.ForeColor = System.Drawing.Color.White;
            this.ButClearTable.Location = new System.Drawing.Point(334, 205);
            this.ButClearTable.Name = "ButClearTable";
            this.ButClearTable.Size = new System.Drawing.Size(123, 57);
            this.ButClearTable.TabIndex = 7;
            this.ButClearTable.Text = "Очистить таблицы";
            this.ButClearTable.UseVisualStyleBackColor = false;
            this.ButClearTable.Click += new System.EventHandler(this.UpdateTable_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.BackColor = System.Drawing.Color.DimGray;
            this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxStatus.ForeColor = System.Drawing.Color.White;
            this.textBoxStatus.Location = new System.Drawing.Point(85, 605);
            this.textBoxStatus.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.ShortcutsEnabled = false;
            this.textBoxStatus.Size = new System.Drawing.Size(290, 20);
            this.textBoxStatus.TabIndex = 10;
            this.textBoxStatus.TabStop = false;
            this.textBoxStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBoxAddressBIDut
            // 
            this.TextBoxAddressBIDut.BackColor = System.Drawing.Color.White;
            this.TextBoxAddressBIDut.Font = new System.Drawing.Font("Segoe UI Emoji", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxAddressBIDut.Location = new System.Drawing.Point(2, 115);
            this.TextBoxAddressBIDut.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxAddressBIDut.Name = "TextBoxAddressBIDut";
            this.TextBoxAddressBIDut.Size = new System.Drawing.Size(118, 25);
            this.TextBoxAddressBIDut.TabIndex = 11;
            // 
            // RadioButtonRevation
            // 
            this.RadioButtonRevation.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.RadioButtonRevation.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.RadioButtonRevation.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.RadioButtonRevation.ForeColor = System.Drawing.Color.White;
            this.RadioButtonRevation.Location = new System.Drawing.Point(0, 275);
            this.RadioButtonRevation.Margin = new System.Windows.Forms.Padding(0);
            this.RadioButtonRevation.Name = "RadioButtonRevation";
            this.RadioButtonRevation.Size = new System.Drawing.Size(123, 54);
            this.RadioButtonRevation.TabIndex = 12;
            this.RadioButtonRevation.Text = "Мм - объем";
            this.RadioButtonRevation.UseVisualStyleBackColor = false;
            this.RadioButtonRevation.Visible = false;
            this.RadioButtonRevation.CheckedChanged += new System.EventHandler(this.RadioButtonRevation_CheckedChanged);
            // 
            // RadioButtonVolume
            // 
            this.RadioButtonVolume.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.RadioButtonVolume.Checked = true;
            this.RadioButtonVolume.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.RadioButtonVolume.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.RadioButtonVolume.ForeColor = System.Drawing.Color.White;
            this.RadioButtonVolume.Location = new System.Drawing.Point(0, 155);
            this.RadioButtonVolume.Margin = new System.Windows.Forms.Padding(0);
            this.RadioButtonVolume.Name = "RadioButtonVolume";
            this.RadioButtonVolume.Size = new System.Drawing.Size(123, 54);
            this.RadioButtonVolume.TabIndex = 13;
            this.RadioButtonVolume.TabStop = true;
            this.RadioButtonVolume.Text = "Условные единицы - литры";
            this.RadioButtonVolume.UseVisualStyleBackColor = false;
            this.RadioButtonVolume.CheckedChanged += new System.EventHandler(this.RadioButtonVolume_CheckedChanged);
            // 
            // DataGridViewRelative
            // 
            this.DataGridViewRelative.AllowUserToAddRows = false;
            this.DataGridViewRelative.AllowUserToResizeColumns = false;
            this.DataGridViewRelative.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DataGridViewRelative.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.DataGridViewRelative.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewRelative.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.DataGridViewRelative.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewRelative.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddRowsRelative,
            this.RelativeID,
            this.RelativeMm,
            this.Volume,
            this.RemoveRowsRelative});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewRelative.DefaultCellStyle = dataGridViewCellStyle12;
            this.DataGridViewRelative.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.DataGridViewRelative.GridColor = System.Drawing.Color.White;
            this.DataGridViewRelative.Location = new System.Drawing.Point(123, 0);
            this.DataGridViewRelative.Margin = new System.Windows.Forms.Padding(0);
            this.DataGridViewRelative.Name = "DataGridViewRelative";
            this.DataGridViewRelative.RowHeadersVisible = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DataGridViewRelative.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.DataGridViewRelative.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewRelative.Size = new System.Drawing.Size(211, 603);
            this.DataGridViewRelative.TabIndex = 14;
            this.DataGridViewRelative.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewRelative_CellContentClick);
            this.DataGridViewRelative.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DataGridViewRelative_CellParsing);
            this.DataGridViewRelative.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewRelative_CellValidating);
            this.DataGridViewRelative.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridViewRelative_EditingControlShowing);
            // 
            // AddRowsRelative
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.NullValue = null;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.AddRowsRelative.DefaultCellStyle = dataGridViewCellStyle14;
            this.AddRowsRelative.Frozen = true;
            this.AddRowsRelative.HeaderText = "+";
            this.AddRowsRelative.Image = global::NordeNo.Properties.Resources.Plus10;
            this.AddRowsRelative.Name = "AddRowsRelative";
            this.AddRowsRelative.ReadOnly = true;
            this.AddRowsRelative.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AddRowsRelative.Width = 30;
            // 
            // RelativeID
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.RelativeID.DefaultCellStyle = dataGridViewCellStyle15;
            this.RelativeID.Frozen = true;
            this.RelativeID.HeaderText = "№";
            this.RelativeID.Name = "RelativeID";
            this.RelativeID.ReadOnly = true;
            this.RelativeID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RelativeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RelativeID.Width = 30;
            // 
            // RelativeMm
            // 
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.RelativeMm.DefaultCellStyle = dataGridViewCellStyle16;
            this.RelativeMm.Frozen = true;
            this.RelativeMm.HeaderText = "Мм";
            this.RelativeMm.Name = "RelativeMm";
            this.RelativeMm.ReadOnly = true;
            this.RelativeMm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RelativeMm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RelativeMm.Width = 50;
            // 
            // Volume
            // 
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.Volume.DefaultCellStyle = dataGridViewCellStyle17;
            this.Volume.Frozen = true;
            this.Volume.HeaderText = "объем";
            this.Volume.Name = "Volume";
            this.Volume.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Volume.Width = 50;
            // 
            // RemoveRowsRelative
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.NullValue = null;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.RemoveRowsRelative.DefaultCellStyle = dataGridViewCellStyle18;
            this.RemoveRowsRelative.Frozen = true;
            this.RemoveRowsRelative.HeaderText = "-";
            this.RemoveRowsRelative.Image = global::NordeNo.Properties.Resources.Minus10;
            this.RemoveRowsRelative.Name = "RemoveRowsRelative";
            this.RemoveRowsRelative.ReadOnly = true;
            this.RemoveRowsRelative.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RemoveRowsRelative.Width = 30;
            // 
            // LabelAddress
            // 
            this.LabelAddress.BackColor = System.Drawing.Color.Transparent;
            this.LabelAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelAddress.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LabelAddress.Location = new System.Drawing.Point(2, 89);
            this.LabelAddress.Margin = new System.Windows.Forms.Padding(0);
            this.LabelAddress.Name = "LabelAddress";
            this.LabelAddress.Size = new System.Drawing.Size(117, 26);
            this.LabelAddress.TabIndex = 15;
            this.LabelAddress.Text = "Сетевой адрес";
            this.LabelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButDebug
            // 
            this.ButDebug.Location = new System.Drawing.Point(350, 409);
            this.ButDebug.Name = "ButDebug";
            this.ButDebug.Size = new System.Drawing.Size(96, 23);
            this.ButDebug.TabIndex = 18;
            this.ButDebug.Text = "Debug";
            this.ButDebug.UseVisualStyleBackColor = true;
            this.ButDebug.Click += new System.EventHandler(this.ButDebug_Click);
            // 
            // ButExport
            // 
            this.ButExport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButExport.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ButExport.FlatAppearance.BorderSize = 2;
            this.ButExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButExport.ForeColor = System.Drawing.Color.White;
            this.ButExport.Location = new System.Drawing.Point(0, 141);
            this.ButExport.Name = "ButExport";
            this.ButExport.Size = new System.Drawing.Size(122, 32);
            this.ButExport.TabIndex = 19;
            this.ButExport.Text = "Экспорт";
            this.ButExport.UseVisualStyleBackColor = false;
            this.ButExport.Click += new System.EventHandler(this.Export_Click);
            // 
            // ImportExportComboBox
            // 
            this.ImportExportComboBox.Font = new System.Drawing.Font("Segoe UI Emoji", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImportExportComboBox.FormattingEnabled = true;
            this.ImportExportComboBox.Items.AddRange(new object[] {
            "Excel (*.XLSX) *.XLSX",
            "txt files (*.txt) *.txt"});
            this.ImportExportComboBox.Location = new System.Drawing.Point(0, 50);
            this.ImportExportComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.ImportExportComboBox.Name = "ImportExportComboBox";
            this.ImportExportComboBox.Size = new System.Drawing.Size(122, 25);
            this.ImportExportComboBox.TabIndex = 21;
            this.ImportExportComboBox.Text = "Формат";
            // 
            // ButImport
            // 
            this.ButImport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButImport.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ButImport.FlatAppearance.BorderSize = 2;
            this.ButImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButImport.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButImport.ForeColor = System.Drawing.Color.White;
            this.ButImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButImport.Location = new System.Drawing.Point(0, 97);
            this.ButImport.Name = "ButImport";
            this.ButImport.Size = new System.Drawing.Size(122, 32);
            this.ButImport.TabIndex = 20;
            this.ButImport.Text = "Импорт";
            this.ButImport.UseVisualStyleBackColor = false;
            this.ButImport.Click += new System.EventHandler(this.Import_Click);
            // 
            // ButReadData
            // 
            this.ButReadData.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButReadData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButReadData.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ButReadData.FlatAppearance.BorderSize = 2;
            this.ButReadData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButReadData.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButReadData.ForeColor = System.Drawing.Color.Transparent;
            this.ButReadData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButReadData.Location = new System.Drawing.Point(334, 284);
            this.ButReadData.Margin = new System.Windows.Forms.Padding(0);
            this.ButReadData.Name = "ButReadData";
            this.ButReadData.Size = new System.Drawing.Size(123, 59);
            this.ButReadData.TabIndex = 4;
            this.ButReadData.Text = "Считать данные";
            this.ButReadData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButReadData.UseVisualStyleBackColor = false;
            this.ButReadData.Click += new System.EventHandler(this.ButReadData_Click);
            // 
            // ButWriteData
            // 
            this.ButWriteData.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButWriteData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButWriteData.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ButWriteData.FlatAppearance.BorderSize = 2;
            this.ButWriteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButWriteData.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButWriteData.ForeColor = System.Drawing.Color.White;
            this.ButWriteData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButWriteData.Location = new System.Drawing.Point(334, 347);
            this.ButWriteData.Margin = new System.Windows.Forms.Padding(0);
            this.ButWriteData.Name = "ButWriteData";
            this.ButWriteData.Size = new System.Drawing.Size(123, 59);
            this.ButWriteData.TabIndex = 3;
            this.ButWriteData.Text = "Записать\r\nданные";
            this.ButWriteData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButWriteData.UseVisualStyleBackColor = false;
            this.ButWriteData.Click += new System.EventHandler(this.ButWriteData_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.groupBox1.Controls.Add(this.ImportExportComboBox);
            this.groupBox1.Controls.Add(this.ButImport);
            this.groupBox1.Controls.Add(this.ButExport);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(334, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(123, 173);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Экспорт/Импорт граудировочной таблицы";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.groupBox2.Controls.Add(this.SpeedTextLabel);
            this.groupBox2.Controls.Add(this.SpeedNameLabel);
            this.groupBox2.Controls.Add(this.COMPortComboBox);
            this.groupBox2.Controls.Add(this.LabelAddress);
            this.groupBox2.Controls.Add(this.TextBoxAddressBIDut);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(123, 149);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Настройки COM порта";
            // 
            // SpeedTextLabel
            // 
            this.SpeedTextLabel.BackColor = System.Drawing.Color.Transparent;
            this.SpeedTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SpeedTextLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SpeedTextLabel.ForeColor = System.Drawing.Color.White;
            this.SpeedTextLabel.Location = new System.Drawing.Point(75, 68);
            this.SpeedTextLabel.Name = "SpeedTextLabel";
            this.SpeedTextLabel.Size = new System.Drawing.Size(44, 23);
            this.SpeedTextLabel.TabIndex = 2;
            this.SpeedTextLabel.Text = "19200";
            // 
            // SpeedNameLabel
            // 
            this.SpeedNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.SpeedNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SpeedNameLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedNameLabel.ForeColor = System.Drawing.Color.White;
            this.SpeedNameLabel.Location = new System.Drawing.Point(2, 68);
            this.SpeedNameLabel.Name = "SpeedNameLabel";
            this.SpeedNameLabel.Size = new System.Drawing.Size(100, 23);
            this.SpeedNameLabel.TabIndex = 1;
            this.SpeedNameLabel.Text = "Скорость";
            // 
            // COMPortComboBox
            // 
            this.COMPortComboBox.BackColor = System.Drawing.Color.White;
            this.COMPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.COMPortComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.COMPortComboBox.Font = new System.Drawing.Font("Segoe UI Emoji", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COMPortComboBox.FormattingEnabled = true;
            this.COMPortComboBox.Location = new System.Drawing.Point(3, 34);
            this.COMPortComboBox.Name = "COMPortComboBox";
            this.COMPortComboBox.Size = new System.Drawing.Size(116, 25);
            this.COMPortComboBox.TabIndex = 0;
            this.COMPortComboBox.Click += new System.EventHandler(this.COMPortComboBox_Click);
            // 
            // CheckBoxLiquidCoefficient
            // 
            this.CheckBoxLiquidCoefficient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxLiquidCoefficient.AutoEllipsis = true;
            this.CheckBoxLiquidCoefficient.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.CheckBoxLiquidCoefficient.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.CheckBoxLiquidCoefficient.FlatAppearance.BorderSize = 3;
            this.CheckBoxLiquidCoefficient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckBoxLiquidCoefficient.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.CheckBoxLiquidCoefficient.ForeColor = System.Drawing.Color.White;
            this.CheckBoxLiquidCoefficient.Location = new System.Drawing.Point(1, 530);
            this.CheckBoxLiquidCoefficient.Margin = new System.Windows.Forms.Padding(0);
            this.CheckBoxLiquidCoefficient.Name = "CheckBoxLiquidCoefficient";
            this.CheckBoxLiquidCoefficient.Size = new System.Drawing.Size(122, 41);
            this.CheckBoxLiquidCoefficient.TabIndex = 26;
            this.CheckBoxLiquidCoefficient.Text = "Топливный коэффициент";
            this.CheckBoxLiquidCoefficient.UseVisualStyleBackColor = false;
            this.CheckBoxLiquidCoefficient.Visible = false;
            this.CheckBoxLiquidCoefficient.CheckedChanged += new System.EventHandler(this.CheckBoxLiquidCoefficient_CheckedChanged);
            // 
            // TextBoxLiquidCoefficient
            // 
            this.TextBoxLiquidCoefficient.BackColor = System.Drawing.Color.White;
            this.TextBoxLiquidCoefficient.Font = new System.Drawing.Font("Segoe UI Emoji", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxLiquidCoefficient.Location = new System.Drawing.Point(1, 571);
            this.TextBoxLiquidCoefficient.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxLiquidCoefficient.MaxLength = 7;
            this.TextBoxLiquidCoefficient.Multiline = true;
            this.TextBoxLiquidCoefficient.Name = "TextBoxLiquidCoefficient";
            this.TextBoxLiquidCoefficient.Size = new System.Drawing.Size(122, 27);
            this.TextBoxLiquidCoefficient.TabIndex = 27;
            this.TextBoxLiquidCoefficient.Visible = false;
            // 
            // ButUpdateFirmware
            // 
            this.ButUpdateFirmware.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButUpdateFirmware.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ButUpdateFirmware.FlatAppearance.BorderSize = 2;
            this.ButUpdateFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButUpdateFirmware.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ButUpdateFirmware.ForeColor = System.Drawing.Color.White;
            this.ButUpdateFirmware.Location = new System.Drawing.Point(334, 450);
            this.ButUpdateFirmware.Margin = new System.Windows.Forms.Padding(0);
            this.ButUpdateFirmware.Name = "ButUpdateFirmware";
            this.ButUpdateFirmware.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ButUpdateFirmware.Size = new System.Drawing.Size(123, 44);
            this.ButUpdateFirmware.TabIndex = 28;
            this.ButUpdateFirmware.Text = " Обновление прошивки";
            this.ButUpdateFirmware.UseVisualStyleBackColor = false;
            this.ButUpdateFirmware.Click += new System.EventHandler(this.ButUpdateFirmware_Click);
            // 
            // OffsetTextBox
            // 
            this.OffsetTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.OffsetTextBox.Location = new System.Drawing.Point(1, 358);
            this.OffsetTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.OffsetTextBox.Multiline = true;
            this.OffsetTextBox.Name = "OffsetTextBox";
            this.OffsetTextBox.Size = new System.Drawing.Size(122, 27);
            this.OffsetTextBox.TabIndex = 29;
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.OffsetLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OffsetLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.OffsetLabel.Location = new System.Drawing.Point(1, 330);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(122, 28);
            this.OffsetLabel.TabIndex = 30;
            this.OffsetLabel.Text = "Смещение (Мм)";
            this.OffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.NullValue = null;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "+";
            this.dataGridViewImageColumn1.Image = global::NordeNo.Properties.Resources.Plus10;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.NullValue = null;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "-";
            this.dataGridViewImageColumn2.Image = global::NordeNo.Properties.Resources.Minus10;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 30;
            // 
            // dataGridViewImageColumn3
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.NullValue = null;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn3.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewImageColumn3.Frozen = true;
            this.dataGridViewImageColumn3.HeaderText = "+";
            this.dataGridViewImageColumn3.Image = global::NordeNo.Properties.Resources.Plus10;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn3.Width = 30;
            // 
            // dataGridViewImageColumn4
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.NullValue = null;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn4.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewImageColumn4.Frozen = true;
            this.dataGridViewImageColumn4.HeaderText = "-";
            this.dataGridViewImageColumn4.Image = global::NordeNo.Properties.Resources.Minus10;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn4.Width = 30;
            // 
            // ButInfoProgramm
            // 
            this.ButInfoProgramm.BackColor = System.Drawing.Color.Transparent;
            this.ButInfoProgramm.BackgroundImage = global::NordeNo.Properties.Resources.info2;
            this.ButInfoProgramm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButInfoProgramm.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ButInfoProgramm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ButInfoProgramm.FlatAppearance.BorderSize = 0;
            this.ButInfoProgramm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButInfoProgramm.Location = new System.Drawing.Point(422, 591);
            this.ButInfoProgramm.Name = "ButInfoProgramm";
            this.ButInfoProgramm.Size = new System.Drawing.Size(34, 34);
            this.ButInfoProgramm.TabIndex = 23;
            this.ButInfoProgramm.UseVisualStyleBackColor = false;
            this.ButInfoProgramm.Click += new System.EventHandler(this.ButInfoProgramm_Click);
            // 
            // comboBoxRange
            // 
            this.comboBoxRange.BackColor = System.Drawing.Color.White;
            this.comboBoxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.comboBoxRange.FormattingEnabled = true;
            this.comboBoxRange.ItemHeight = 15;
            this.comboBoxRange.Items.AddRange(new object[] {
            "1024",
            "4096"});
            this.comboBoxRange.Location = new System.Drawing.Point(1, 423);
            this.comboBoxRange.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxRange.Name = "comboBoxRange";
            this.comboBoxRange.Size = new System.Drawing.Size(121, 23);
            this.comboBoxRange.TabIndex = 31;
            // 
            // labelRange
            // 
            this.labelRange.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelRange.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.labelRange.ForeColor = System.Drawing.Color.White;
            this.labelRange.Location = new System.Drawing.Point(1, 395);
            this.labelRange.Margin = new System.Windows.Forms.Padding(0);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(122, 28);
            this.labelRange.TabIndex = 32;
            this.labelRange.Text = "Диапазон";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RadioButtonCalculation
            // 
            this.RadioButtonCalculation.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.RadioButtonCalculation.ForeColor = System.Drawing.Color.White;
            this.RadioButtonCalculation.Location = new System.Drawing.Point(0, 215);
            this.RadioButtonCalculation.Margin = new System.Windows.Forms.Padding(0);
            this.RadioButtonCalculation.Name = "RadioButtonCalculation";
            this.RadioButtonCalculation.Size = new System.Drawing.Size(123, 54);
            this.RadioButtonCalculation.TabIndex = 33;
            this.RadioButtonCalculation.Text = "Мм - Литры";
            this.RadioButtonCalculation.UseVisualStyleBackColor = false;
            this.RadioButtonCalculation.CheckedChanged += new System.EventHandler(this.RadioButtonCalculation_CheckedChanged);
            // 
            // DataGridViewCalculation
            // 
            this.DataGridViewCalculation.AllowUserToAddRows = false;
            this.DataGridViewCalculation.AllowUserToResizeColumns = false;
            this.DataGridViewCalculation.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DataGridViewCalculation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.DataGridViewCalculation.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewCalculation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.DataGridViewCalculation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewCalculation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn5,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewImageColumn6});
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewCalculation.DefaultCellStyle = dataGridViewCellStyle25;
            this.DataGridViewCalculation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.DataGridViewCalculation.GridColor = System.Drawing.Color.White;
            this.DataGridViewCalculation.Location = new System.Drawing.Point(123, 0);
            this.DataGridViewCalculation.Margin = new System.Windows.Forms.Padding(0);
            this.DataGridViewCalculation.Name = "DataGridViewCalculation";
            this.DataGridViewCalculation.RowHeadersVisible = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DataGridViewCalculation.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.DataGridViewCalculation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewCalculation.Size = new System.Drawing.Size(211, 603);
            this.DataGridViewCalculation.TabIndex = 34;
            this.DataGridViewCalculation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCalculation_CellContentClick);
            this.DataGridViewCalculation.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DataGridViewCalculation_CellParsing);
            this.DataGridViewCalculation.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewCalculation_CellValidating);
            this.DataGridViewCalculation.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridViewCalculation_EditingControlShowing);
            // 
            // dataGridViewImageColumn5
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.NullValue = null;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn5.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewImageColumn5.Frozen = true;
            this.dataGridViewImageColumn5.HeaderText = "+";
            this.dataGridViewImageColumn5.Image = global::NordeNo.Properties.Resources.Plus10;
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.ReadOnly = true;
            this.dataGridViewImageColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn5.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "№";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "ММ";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "литры";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 50;
            // 
            // dataGridViewImageColumn6
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.NullValue = null;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewImageColumn6.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewImageColumn6.Frozen = true;
            this.dataGridViewImageColumn6.HeaderText = "-";
            this.dataGridViewImageColumn6.Image = global::NordeNo.Properties.Resources.Minus10;
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.ReadOnly = true;
            this.dataGridViewImageColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn6.Width = 30;
            // 
            // LabelLenghtDUT
            // 
            this.LabelLenghtDUT.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.LabelLenghtDUT.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F, System.Drawing.FontStyle.Bold);
            this.LabelLenghtDUT.ForeColor = System.Drawing.Color.White;
            this.LabelLenghtDUT.Location = new System.Drawing.Point(1, 458);
            this.LabelLenghtDUT.Margin = new System.Windows.Forms.Padding(0);
            this.LabelLenghtDUT.Name = "LabelLenghtDUT";
            this.LabelLenghtDUT.Size = new System.Drawing.Size(122, 28);
            this.LabelLenghtDUT.TabIndex = 35;
            this.LabelLenghtDUT.Text = "Длина ДУТ (Мм)";
            this.LabelLenghtDUT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxLengthDUT
            // 
            this.TextBoxLengthDUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.TextBoxLengthDUT.Location = new System.Drawing.Point(1, 485);
            this.TextBoxLengthDUT.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxLengthDUT.Name = "TextBoxLengthDUT";
            this.TextBoxLengthDUT.Size = new System.Drawing.Size(122, 21);
            this.TextBoxLengthDUT.TabIndex = 36;
            this.TextBoxLengthDUT.TextChanged += new System.EventHandler(this.TextBoxLengthDUT_TextChanged);
            this.TextBoxLengthDUT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxLengthDUT_KeyUp);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(458, 625);
            this.Controls.Add(this.TextBoxLengthDUT);
            this.Controls.Add(this.LabelLenghtDUT);
            this.Controls.Add(this.DataGridViewCalculation);
            this.Controls.Add(this.RadioButtonCalculation);
            this.Controls.Add(this.labelRange);
            this.Controls.Add(this.comboBoxRange);
            this.Controls.Add(this.OffsetLabel);
            this.Controls.Add(this.OffsetTextBox);
            this.Controls.Add(this.ButUpdateFirmware);
            this.Controls.Add(this.TextBoxLiquidCoefficient);
            this.Controls.Add(this.CheckBoxLiquidCoefficient);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ButInfoProgramm);
            this.Controls.Add(this.ButDebug);
            this.Controls.Add(this.DataGridViewRelative);
            this.Controls.Add(this.RadioButtonVolume);
            this.Controls.Add(this.RadioButtonRevation);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.DataGridViewVolume);
            this.Controls.Add(this.ButClearTable);
            this.Controls.Add(this.ButReadData);
            this.Controls.Add(this.ButWriteData);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройка блока индикации \"Fendevik FS\"";
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewRelative)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewCalculation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
