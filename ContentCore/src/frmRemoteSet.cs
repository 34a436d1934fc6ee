/*
 * Reads, scans and writes the radio settings of remote devices through LG206H, in P2P or LG210
 * mode as chosen by two radio buttons. Each button handler builds AT command lines with
 * Contactcmdstring, sends them on a worker task, awaits the reply back on the UI thread and hands
 * it to ParseResult, which fills the controls or the scan table according to the reply's prefix.
 * IsBusy is shared by the handlers so that only one command sequence runs at a time. A row clicked
 * in the scan table sets nid, ch and spd, which a later save uses as its target when the set type
 * is not the first one.
 */
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using UserControls;

namespace ContentCore
{
    public partial class frmRemoteSet : Form
    {
        private readonly ISimpleLogger logger;
        private BaseContent LG206H;
        /// <summary>
        /// One row per device found by a scan; the columns are added in the constructor, and the
        /// table is bound to dgvSCANList.
        /// </summary>
        private DataTable dtSCANInfo = new DataTable();
        /// <summary>
        /// Checked and set only on the UI thread, where all these handlers run, so a click while a
        /// sequence is being awaited returns at once; each handler clears it in finally.
        /// </summary>
        private bool IsBusy = false;
        /// <summary>
        /// Target device of a save. It is filled from a clicked scan row, or from txtDevID, cmbCH
        /// and cmbRate when cmbSetType is at index 0.
        /// </summary>
        private string nid;
        private string ch;
        private string spd;
        /// <summary>
        /// Channel range used by AddChannels, fixed for the life of the form.
        /// </summary>
        private readonly int firstChannel;
        private readonly int lastChannel;

        /// <summary>
        /// Fills the rate list with 1–12 for P2P or 4–11 for LG210, and the channel list with the
        /// caller's channels, firstChannel to lastChannel (8600–9300 unless given). Rate and
        /// channel are then selected by exact text. A value that is not in the list leaves the
        /// selection at -1.
        /// </summary>
        public frmRemoteSet(BaseContent lg207, string modulate, string rate, string ch, int power, ISimpleLogger logger, int firstChannel = 8600, int lastChannel = 9300)
        {
            this.logger = logger;
            this.firstChannel = firstChannel;
            this.lastChannel = lastChannel;
            this.LG206H = lg207;
            InitializeComponent();
            cmbRate.Items.Clear();
            // With a modulate other than P2P or LG210, both lists stay empty and neither mode
            // button is checked.
            if (modulate == "P2P")
            {
                for (int i = 1; i < 13; i++)
                {
                    cmbRate.Items.Add(i);
                }
                rbP2P.Checked = true;
            }
            else if (modulate == "LG210")
            {
                for (int i = 4; i < 12; i++)
                {
                    cmbRate.Items.Add(i);
                }
                rbLG210.Checked = true;
            }
            // Items are ints, but FindStringExact compares their shown text, so rate "5" selects
            // item 5.
            cmbRate.SelectedIndex = cmbRate.FindStringExact(rate);

            cmbCH.Items.Clear();
            if (modulate == "P2P" || modulate == "LG210")
            {
                AddChannels();
            }
            cmbCH.SelectedIndex = cmbCH.FindStringExact(ch);
            // Index 1 is the mode whose save target comes from a clicked scan row; index 0 takes
            // it from the entry boxes (see btnSave_Click).
            cmbSetType.SelectedIndex = 1;
            dtSCANInfo.Columns.Add("No");
            dtSCANInfo.Columns.Add("DevID");
            // ParseResult adds scan rows in this column order: number, device ID, channel, rate.
            dtSCANInfo.Columns.Add("Channal");
            dtSCANInfo.Columns.Add("Rate");
            dgvSCANList.DataSource = dtSCANInfo;
            // Attached after the initial Checked is set above, so that assignment does not run
            // this handler.
            rbP2P.CheckedChanged += RadioButton_CheckedChanged;
            rbLG210.CheckedChanged += RadioButton_CheckedChanged;
        }
        /// <summary>
        /// Adds the caller's channels, firstChannel to lastChannel, to the channel list.
        /// </summary>
        private void AddChannels()
        {
            for (int i = firstChannel; i <= lastChannel; i++)
            {
                cmbCH.Items.Add(i);
            }
        }
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other button raises its CheckedChanged again, but with Checked false
            // this handler does nothing, so the chain stops after one step.
            if ((sender as RadioButton).Checked)
            {
                RadioButton[] rbgrop = { rbP2P, rbLG210 };
                foreach (RadioButton rb in rbgrop)
                {
                    if (rb != sender)
                    {
                        rb.Checked = false;
                    }
                }
            }
        }
        private void cmbSetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows panel1 and index 1 panel2; any other index, including -1, hides both.
            panel1.Visible = cmbSetType.SelectedIndex == 0;
            panel2.Visible = cmbSetType.SelectedIndex == 1;
        }
        /// <summary>
        /// Builds an AT command line from the enum member name and the parameter. Example:
        /// READCMD with "1,8600,5,#Z#" gives "AT+READCMD=1,8600,5,#Z#\r\n".
        /// </summary>
        private string Contactcmdstring(Cmd cmd, string param)
        {
            return "AT+" + cmd.ToString() + "=" + param + "\r\n";
        }
        /// <summary>
        /// Reads the scan word, then the settings of the device given by txtDevID, cmbCH and
        /// cmbRate as two READCMD queries whose field lists depend on the mode. Each reply is
        /// parsed before the next command is sent. Example for P2P with device 1, channel 8600 and
        /// rate 5: the first query is "AT+READCMD=1,8600,5,#UART#UARTFT#FEC#LBT#WMODE#\r\n".
        /// </summary>
        private async void btnRead_Click(object sender, EventArgs e)
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                btnRead.Enabled = false;
                // Written by hand because this query carries no '=' part.
                string sParam = "AT+SCANWORD\r\n";
                ParseResult(await Task.Run(() =>
                {
                    // The send runs on a worker task; the await returns to the UI thread, where
                    // ParseResult sets the controls.
                    return LG206H.SendDataAndReceive(Cmd.SCANWORD, sParam);
                }));
                if (rbP2P.Checked)
                {
                    sParam = Contactcmdstring(Cmd.READCMD, $"{txtDevID.Text},{cmbCH.Text},{cmbRate.Text},#UART#UARTFT#FEC#LBT#WMODE#");
                    ParseResult(await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                    }));

                    sParam = Contactcmdstring(Cmd.READCMD, $"{txtDevID.Text},{cmbCH.Text},{cmbRate.Text},#TMODE#PMODE#WTM#CH#SPD#ADDR#");
                    ParseResult(await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                    }));
                }
                else if (rbLG210.Checked)
                {
                    sParam = Contactcmdstring(Cmd.READCMD, $"{txtDevID.Text},{cmbCH.Text},{cmbRate.Text},#UART#UARTFT#FEC#LBT#GWID#");
                    ParseResult(await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                    }));

                    sParam = Contactcmdstring(Cmd.READCMD, $"{txtDevID.Text},{cmbCH.Text},{cmbRate.Text},#WMODE#PNUM#CH1#CH2#SPD1#SPD2#");
                    ParseResult(await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the sequence without a message; values parsed before it stay
                // on the controls, and finally re-enables the button.
                return;
            }
            finally
            {
                btnRead.Enabled = true;
                IsBusy = false;
            }
        }
        /// <summary>
        /// Clears the scan table, then sends one SCANCMD with the channel, the rate and the timeout
        /// box's text; the device lines of the reply become table rows.
        /// </summary>
        private async void btnSearch_Click(object sender, EventArgs e)
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                btnSearch.Enabled = false;
                dtSCANInfo.Rows.Clear();
                System.Threading.Thread.Sleep(1000);
                string cmdSCANCH = cmbCH.Text;
                string sParam = Contactcmdstring(Cmd.SCANCMD, $"{cmdSCANCH},{cmbRate.Text},{txtTimeOutTime.Text}");
                ParseResult(await Task.Run(() =>
                {
                    // The timeout box's value times 1000 goes as the third argument. Text that is
                    // not a whole number throws inside the task; the exception surfaces at the
                    // await and ends in the catch below.
                    return LG206H.SendDataAndReceive(Cmd.SCANCMD, sParam, int.Parse(txtTimeOutTime.Text) * 1000);
                }));
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                btnSearch.Enabled = true;
                IsBusy = false;
            }
        }
        /// <summary>
        /// Chooses the case by the reply's prefix. READCMD and SCANCMD replies are used only when
        /// they contain OK, SCANWORD replies always. ParseQueryRcv takes the text between the
        /// prefix and "\r\nOK\r\n", and GetString then keeps it up to its last line break. Any
        /// exception, such as a field with too few comma parts or a number that does not parse, is
        /// swallowed, so fields handled before it keep their new values.
        /// </summary>
        private void ParseResult(string obj)
        {
            try
            {
                if (string.IsNullOrEmpty(obj)) return;
                if (obj.Contains("+READCMD:"))
                {
                    if (!obj.Contains("OK")) return;
                    string uartparam = "";
                    string uartftparam = "";
                    string lbtparam = "";
                    string wmodeparam = "";
                    string tmodeparam = "";
                    string pmodeparam = "";
                    string wtmparam = "";
                    string chparam = "";
                    string spdparam = "";
                    string addrparam = "";
                    string fecparam = "";
                    string gwidparam = "";

                    string pnumparam210 = "";
                    string ch1param210 = "";
                    string ch2param210 = "";
                    string spd1param210 = "";
                    string spd2param210 = "";

                    string temprcv = ParseQueryRcv(obj, "+READCMD:");
                    temprcv = publicFun.GetString(temprcv, "\r\n", false);
                    // Example: "+READCMD:#LBT:ON#FEC:1#\r\nOK\r\n" gives "#LBT:ON#FEC:1#", which
                    // has no line break to cut; trimming '#' and splitting gives "LBT:ON" and
                    // "FEC:1", and the first of these sets cmbLBT to index 0.
                    string[] SaveCmd = publicFun.TrimStartEndChars(temprcv, '#').Split('#');
                    if (SaveCmd.Length > 0)
                    {
                        for (int i = 0; i < SaveCmd.Length; i++)
                        {
                            // Fields are matched by substring in this branch order, so the order
                            // matters: UART must exclude UARTFT, and CH1, CH2, SPD1 and SPD2 reach
                            // the CH and SPD branches and are told apart inside them.
                            if (SaveCmd[i].Contains("UART") && !SaveCmd[i].Contains("UARTFT")) //UART
                            {
                                uartparam = SaveCmd[i].Replace("UART:", "");
                                string[] tempUartParam = uartparam.Split(',');
                                // The UART value is five comma parts, for cmbPPBaudRate,
                                // cmbPPDate, cmbPPStop, cmbPPCheck and cmbFlow, the same order in
                                // which btnSave_Click joins them; FindString selects the first
                                // item that starts with the part.
                                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(tempUartParam[0]);
                                cmbPPDate.SelectedIndex = cmbPPDate.FindString(tempUartParam[1]);
                                cmbPPStop.SelectedIndex = cmbPPStop.FindString(tempUartParam[2]);
                                cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(tempUartParam[3]);
                                cmbFlow.SelectedIndex = cmbFlow.FindString(tempUartParam[4]);
                            }
                            else if (SaveCmd[i].Contains("UARTFT")) //UARTFT
                            {
                                uartftparam = SaveCmd[i].Replace("UARTFT:", "");
                                txtUARTFT.Text = uartftparam;
                            }
                            else if (SaveCmd[i].Contains("FEC"))
                            {
                                fecparam = SaveCmd[i].Replace("FEC:", "");
                                cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(fecparam);
                            }
                            else if (SaveCmd[i].Contains("LBT"))
                            {
                                lbtparam = SaveCmd[i].Replace("LBT:", "");
                                // Any value other than ON selects index 1.
                                if (lbtparam == "ON")
                                {
                                    cmbLBT.SelectedIndex = 0;
                                }
                                else
                                {
                                    cmbLBT.SelectedIndex = 1;
                                }
                            }
                            else if (SaveCmd[i].Contains("WMODE"))
                            {
                                wmodeparam = SaveCmd[i].Replace("WMODE:", "");
                                // In P2P mode WMODE maps to cmbWMODEPP (TRANS 0, FP 1, anything
                                // else 2), the reverse of btnSave_Click. In LG210 mode it maps to
                                // cmbWMODE210, where a value other than TRANS or NET leaves the
                                // selection unchanged.
                                if (rbP2P.Checked)
                                {
                                    if (wmodeparam == "TRANS")
                                    {
                                        cmbWMODEPP.SelectedIndex = 0;
                                    }
                                    else if (wmodeparam == "FP")
                                    {
                                        cmbWMODEPP.SelectedIndex = 1;
                                    }
                                    else
                                    {
                                        cmbWMODEPP.SelectedIndex = 2;
                                    }
                                }
                                else if (rbLG210.Checked)
                                {
                                    if (wmodeparam == "TRANS")
                                    {
                                        cmbWMODE210.SelectedIndex = 0;
                                    }
                                    else if (wmodeparam == "NET")
                                    {
                                        cmbWMODE210.SelectedIndex = 1;
                                    }
                                }
                            }
                            else if (SaveCmd[i].Contains("TMODE"))
                            {
                                tmodeparam = SaveCmd[i].Replace("TMODE:", "");
                                // The value is used directly as the index, so "1" selects item 1;
                                // a non-number throws and ends the parse.
                                cmbTMODE.SelectedIndex = int.Parse(tmodeparam);
                            }
                            else if (SaveCmd[i].Contains("PMODE"))
                            {
                                pmodeparam = SaveCmd[i].Replace("PMODE:", "");
                                if (pmodeparam == "RUN")
                                {
                                    cmbPMODE.SelectedIndex = 0;
                                }
                                else if (pmodeparam == "WU")
                                {
                                    cmbPMODE.SelectedIndex = 1;
                                }
                            }
                            else if (SaveCmd[i].Contains("WTM"))
                            {
                                wtmparam = SaveCmd[i].Replace("WTM:", "");
                                txtWTM.Text = wtmparam;
                            }
                            else if (SaveCmd[i].Contains("CH"))
                            {
                                // With neither mode button checked, the plain CH and SPD fields go
                                // to cmbCH220 and cmbSPD instead.
                                if (rbP2P.Checked)
                                {
                                    chparam = SaveCmd[i].Replace("CH:", "");
                                    txtPPRcbCH.Text = chparam;
                                }
                                else if (rbLG210.Checked)
                                {
                                    if (SaveCmd[i].Contains("CH1"))
                                    {
                                        ch1param210 = SaveCmd[i].Replace("CH1:", "");
                                        txtCH1.Text = ch1param210;
                                    }
                                    else if (SaveCmd[i].Contains("CH2"))
                                    {
                                        ch2param210 = SaveCmd[i].Replace("CH2:", "");
                                        txtCH2.Text = ch2param210;
                                    }
                                }
                                else
                                {
                                    chparam = SaveCmd[i].Replace("CH:", "");
                                    // Here the channel number is taken as an index into cmbCH220.
                                    cmbCH220.SelectedIndex = int.Parse(chparam);
                                }
                            }
                            else if (SaveCmd[i].Contains("SPD"))
                            {
                                if (rbP2P.Checked)
                                {
                                    spdparam = SaveCmd[i].Replace("SPD:", "");
                                    cmbPPRate.SelectedIndex = cmbPPRate.FindString(spdparam);
                                }
                                else if (rbLG210.Checked)
                                {
                                    if (SaveCmd[i].Contains("SPD1"))
                                    {
                                        spd1param210 = SaveCmd[i].Replace("SPD1:", "");
                                        cmbSPD1.SelectedIndex = cmbSPD1.FindString(spd1param210);
                                    }
                                    else if (SaveCmd[i].Contains("SPD2"))
                                    {
                                        spd2param210 = SaveCmd[i].Replace("SPD2:", "");
                                        cmbSPD2.SelectedIndex = cmbSPD2.FindString(spd2param210);
                                    }
                                }
                                else
                                {
                                    spdparam = SaveCmd[i].Replace("SPD:", "");
                                    cmbSPD.SelectedIndex = cmbSPD.FindString(spdparam);
                                }
                            }
                            else if (SaveCmd[i].Contains("ADDR"))
                            {
                                addrparam = SaveCmd[i].Replace("ADDR:", "");
                                txtPPDesAddr.Text = addrparam;
                            }
                            else if (SaveCmd[i].Contains("GWID"))
                            {
                                gwidparam = SaveCmd[i].Replace("GWID:", "");
                                txtGWID.Text = gwidparam;
                            }
                            else if (SaveCmd[i].Contains("PNUM"))
                            {
                                pnumparam210 = SaveCmd[i].Replace("PNUM:", "");
                                cmbPNUM.SelectedIndex = cmbPNUM.FindString(pnumparam210);
                            }
                        }
                    }
                }
                else if (obj.Contains("+SCANWORD:"))
                {
                    string temprcv = ParseQueryRcv(obj, "+SCANWORD:");
                    temprcv = publicFun.GetString(temprcv, "\r\n", false);
                    txtSCANWORD.Text = temprcv;
                }
                else if (obj.Contains("+SCANCMD:"))
                {
                    if (!obj.Contains("OK")) return;
                    string temprcv = ParseQueryRcv(obj, "+SCANCMD:");
                    // The text before the last line break is kept, the remaining line breaks
                    // become ';', and each part is one device given as comma-separated number,
                    // device ID, channel and rate.
                    temprcv = publicFun.GetString(temprcv, "\r\n", false).Replace("\r\n", ";");
                    string[] SaveCmd = temprcv.Split(';');
                    if (SaveCmd.Length > 0)
                    {
                        for (int i = 0; i < SaveCmd.Length; i++)
                        {
                            string[] strNodeAttr = SaveCmd[i].Split(',');
                            // A part with fewer than four fields throws and ends the loop; rows
                            // added before it stay.
                            dtSCANInfo.Rows.Add(strNodeAttr[0], strNodeAttr[1], strNodeAttr[2], strNodeAttr[3]);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            // The backslash escapes the '+' of the prefix for the regular expression, so
            // "+READCMD:" is matched literally.
            string res = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "\r\nOK\r\n");
            return res;
        }
        /// <summary>
        /// Copies the clicked row's DevID, Channal and Rate cells into nid, ch and spd, then reads
        /// that device's scan word and settings with the same commands as btnRead_Click. The fields
        /// keep these values for a later save.
        /// </summary>
        private async void dgvSCANList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                if (dgvSCANList.CurrentRow != null)
                {
                    // Cells 1 to 3 follow the column order of dtSCANInfo; cell 0 is the row
                    // number.
                    nid = dgvSCANList.CurrentRow.Cells[1].Value.ToString();
                    ch = dgvSCANList.CurrentRow.Cells[2].Value.ToString();
                    spd = dgvSCANList.CurrentRow.Cells[3].Value.ToString();
                    string sParam = "AT+SCANWORD\r\n";
                    ParseResult(await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.SCANWORD, sParam);
                    }));
                    if (rbP2P.Checked)
                    {
                        sParam = Contactcmdstring(Cmd.READCMD, $"{nid},{ch},{spd},#UART#UARTFT#FEC#LBT#WMODE#");
                        ParseResult(await Task.Run(() =>
                        {
                            return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                        }));

                        sParam = Contactcmdstring(Cmd.READCMD, $"{nid},{ch},{spd},#TMODE#PMODE#WTM#CH#SPD#ADDR#");
                        ParseResult(await Task.Run(() =>
                        {
                            return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                        }));
                    }
                    else if (rbLG210.Checked)
                    {
                        sParam = Contactcmdstring(Cmd.READCMD, $"{nid},{ch},{spd},#UART#UARTFT#FEC#LBT#GWID#");
                        ParseResult(await Task.Run(() =>
                        {
                            return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                        }));

                        sParam = Contactcmdstring(Cmd.READCMD, $"{nid},{ch},{spd},#WMODE#PNUM#CH1#CH2#SPD1#SPD2#");
                        ParseResult(await Task.Run(() =>
                        {
                            return LG206H.SendDataAndReceive(Cmd.READCMD, sParam);
                        }));
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Writes the scan word, then one WRITECMD with all fields of the current mode, then, when
        /// that reply contains OK, a second WRITECMD carrying only "#Z#". The first message is
        /// shown only when both replies contain OK; a second reply without OK shows the second
        /// message, and a first reply without OK shows the third.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                btnSave.Enabled = false;
                // The reply to the scan word write is not checked.
                string sParam = Contactcmdstring(Cmd.SCANWORD, txtSCANWORD.Text);
                await Task.Run(() =>
                {
                    return LG206H.SendDataAndReceive(Cmd.SCANWORD, sParam);
                });
                // Index 0 takes the target from the entry boxes; otherwise nid, ch and spd keep
                // the values of the last clicked scan row.
                if (cmbSetType.SelectedIndex == 0)
                {
                    nid = txtDevID.Text;
                    ch = cmbCH.Text;
                    spd = cmbRate.Text;
                }
                // Example: "9600,8,1,NONE,NONE" from the five boxes; ParseResult splits the UART
                // value back in the same order.
                string uartparam = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbFlow.Text;
                if (rbP2P.Checked)
                {
                    string modeparam;
                    if (cmbWMODEPP.SelectedIndex == 0)
                    {
                        modeparam = "TRANS";
                    }
                    else if (cmbWMODEPP.SelectedIndex == 1)
                    {
                        modeparam = "FP";
                    }
                    else
                    {
                        modeparam = "MS";
                    }
                    // cmbTMODE is enabled only when cmbWMODEPP is at index 2 (MS), so TMODE is
                    // sent only in that mode. Index 0 sends "0" and any other "1", which
                    // ParseResult reads back as the index.
                    if (cmbTMODE.Enabled)
                    {
                        string tmodeparam = cmbTMODE.SelectedIndex == 0 ? "0" : "1";
                        sParam = Contactcmdstring(Cmd.WRITECMD, $"{nid},{ch},{spd},#UART={uartparam}#UARTFT={txtUARTFT.Text}#FEC={cmbPPForCoError.Text}#" +
                                                                   $"LBT={cmbLBT.Text}#WMODE={modeparam}#TMODE={tmodeparam}#PMODE={cmbPMODE.Text}#WTM={txtWTM.Text}#" +
                                                                   $"CH={txtPPRcbCH.Text}#SPD={cmbPPRate.Text}#ADDR={txtPPDesAddr.Text}#");
                    }
                    else
                    {
                        sParam = Contactcmdstring(Cmd.WRITECMD, $"{nid},{ch},{spd},#UART={uartparam}#UARTFT={txtUARTFT.Text}#FEC={cmbPPForCoError.Text}#" +
                                                                   $"LBT={cmbLBT.Text}#WMODE={modeparam}#PMODE={cmbPMODE.Text}#WTM={txtWTM.Text}#" +
                                                                   $"CH={txtPPRcbCH.Text}#SPD={cmbPPRate.Text}#ADDR={txtPPDesAddr.Text}#");
                    }

                }
                else if (rbLG210.Checked)
                {
                    // Index 0 sends TRANS; any other index, including -1, sends NET.
                    string modeparam;
                    if (cmbWMODE210.SelectedIndex == 0)
                    {
                        modeparam = "TRANS";
                    }
                    else
                    {
                        modeparam = "NET";
                    }
                    sParam = Contactcmdstring(Cmd.WRITECMD, $"{nid},{ch},{spd},#UART={uartparam}#UARTFT={txtUARTFT.Text}#FEC={cmbPPForCoError.Text}#" +
                                                               $"LBT={cmbLBT.Text}#GWID={txtGWID.Text}#WMODE={modeparam}#PNUM={cmbPNUM.Text}#" +
                                                               $"CH1={txtCH1.Text}#CH2={txtCH2.Text}#SPD1={cmbSPD1.Text}#SPD2={cmbSPD2.Text}#");
                }
                var resut1 = await Task.Run(() =>
                {
                    return LG206H.SendDataAndReceive(Cmd.WRITECMD, sParam);
                });
                if (resut1.Contains("OK"))
                {
                    // The second write reuses nid, ch and spd and passes 2000 as the third
                    // argument.
                    sParam = Contactcmdstring(Cmd.WRITECMD, $"{nid},{ch},{spd},#Z#");
                    var resut2 = await Task.Run(() =>
                    {
                        return LG206H.SendDataAndReceive(Cmd.WRITECMD, sParam, 2000);
                    });
                    if (resut2.Contains("OK"))
                    {
                        MessageBox.Show("参数设置成功");
                    }
                    else
                    {
                        MessageBox.Show("重启失败，请重新保存参数");
                    }
                }
                else
                {
                    MessageBox.Show("设置失败，请重新保存参数");
                }
            }
            catch
            {
                return;
            }
            finally
            {
                btnSave.Enabled = true;
                IsBusy = false;
            }
        }
        private void cmbWMODEPP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The third WMODE entry alone enables cmbTMODE, and that decides whether btnSave_Click
            // sends TMODE.
            cmbTMODE.Enabled = cmbWMODEPP.SelectedIndex == 2;
        }
        private async void rbP2P_CheckedChanged(object sender, EventArgs e)
        {
            // The channel list is rebuilt only when no command is in progress. While busy, the
            // switch is undone, the user is told to wait and nothing is sent.
            if (IsBusy)
            {
                if ((sender as RadioButton).Checked)
                {
                    (sender as RadioButton).Checked = false;
                    MessageBox.Show("正在执行指令，请稍后操作");
                }
                return;
            }
            // Both modes get the same channel range; only the LORAPROT parameter differs, NODE for
            // P2P and LG210 otherwise. The reply is awaited but not used.
            cmbCH.Items.Clear();
            string sParam;
            if (rbP2P.Checked)
            {
                AddChannels();
                sParam = Contactcmdstring(Cmd.LORAPROT, "NODE");
            }
            else
            {
                AddChannels();
                sParam = Contactcmdstring(Cmd.LORAPROT, "LG210");
            }
            await Task.Run(() =>
            {
                return LG206H.SendDataAndReceive(Cmd.LORAPROT, sParam, 1000);
            });
        }
    }
}
