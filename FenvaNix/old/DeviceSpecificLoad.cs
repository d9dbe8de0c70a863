/*
 * Copies a positional array of strings onto the controls of an FTDIreprogrammer form, with one
 * loader per device family. deviceSelected picks a loader by exact device name, and each loader
 * reads fixed indices starting at 17 and sets check boxes, radio buttons, numeric up-downs and
 * combo boxes. Every loader wraps its work in try/catch and returns false on any exception,
 * otherwise true. Controls are assigned in array order, so a failure partway leaves the controls
 * set before it changed. The two AM models and any unmatched name return true without touching the
 * form.
 */
using System;
using System.Windows.Forms;

namespace FenvaNix
{
    /// <summary>
    /// Holds no state; each call works only on the form and array it is given.
    /// </summary>
    class DeviceSpecificLoad
    {
        /// <summary>
        /// Dispatches on the exact, case-sensitive device string, and the result is the chosen
        /// loader's result. A null device matches no case and lands in default, returning true.
        /// </summary>
        public bool deviceSelected(string device, int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            switch (device)
            {
                case "FT2232D/C":
                    return loadFT2232D(deviceNumber, form, xmlInnerText);
                case "FT232R":
                    return loadFT232R(deviceNumber, form, xmlInnerText);
                case "FT245R":
                    return loadFT245R(deviceNumber, form, xmlInnerText);
                case "FT2232H":
                    return loadFT2232H(deviceNumber, form, xmlInnerText);
                case "FT4232H":
                    return loadFT4232H(deviceNumber, form, xmlInnerText);
                // These models and the default case return true with no controls changed, so the
                // caller sees the same result as a successful load.
                case "FT8U232AM":
                    {
                        return true;
                    }
                case "FT8U245AM":
                    {
                        return true;
                    }

                default:
                    {
                        return true;
                    }
            }

        }

        /// <summary>
        /// Index layout: 17 is the TPRDRV number. Ports A to D use 18/20, 21/23, 24/26 and 27/29 as
        /// driver and RI flags. IO groups A to D use triples 30-32, 33-35, 36-38 and 39-41 as slew,
        /// Schmitt and drive. Indices 19, 22, 25 and 28 are not read here.
        /// </summary>
        public bool loadFT4232H(int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            try
            {
                // Convert.ToInt16 throws on non-numeric text such as "x" or values outside
                // -32768..32767. Setting Value outside the control's Minimum..Maximum also throws.
                // Either exception reaches the catch and returns false.
                form.nud4232H_TPRDRV.Value = Convert.ToInt16(xmlInnerText[17]);
                // The comparison is exact and case-sensitive, so "True" (the form bool.ToString
                // produces) selects D2XX. Both radio buttons are set explicitly, so the pair ends
                // up consistent whatever the earlier state.
                if (xmlInnerText[18] == "true")
                {
                    form.rbVCPPortA4232H.Checked = true;
                    form.rbD2XXPortA4232H.Checked = false;
                }
                else
                {
                    form.rbVCPPortA4232H.Checked = false;
                    form.rbD2XXPortA4232H.Checked = true;
                }
                // Any value other than exactly "true", including null or "", leaves the RI box
                // unchecked. The same holds for every flag in this method.
                if (xmlInnerText[20] == "true")
                {
                    form.chbRIPortA4232H.Checked = true;
                }
                else
                {
                    form.chbRIPortA4232H.Checked = false;
                }
                if (xmlInnerText[21] == "true")
                {
                    form.rbVCPPortB4232H.Checked = true;
                    form.rbD2XXPortB4232H.Checked = false;
                }
                else
                {
                    form.rbVCPPortB4232H.Checked = false;
                    form.rbD2XXPortB4232H.Checked = true;
                }
                if (xmlInnerText[23] == "true")
                {
                    form.chbRIPortB4232H.Checked = true;
                }
                else
                {
                    form.chbRIPortB4232H.Checked = false;
                }
                if (xmlInnerText[24] == "true")
                {
                    form.rbVCPPortC4232H.Checked = true;
                    form.rbD2XXPortC4232H.Checked = false;
                }
                else
                {
                    form.rbVCPPortC4232H.Checked = false;
                    form.rbD2XXPortC4232H.Checked = true;
                }
                if (xmlInnerText[26] == "true")
                {
                    form.chbRIPortC4232H.Checked = true;
                }
                else
                {
                    form.chbRIPortC4232H.Checked = false;
                }
                if (xmlInnerText[27] == "true")
                {
                    form.rbVCPPortD4232H.Checked = true;
                    form.rbD2XXPortD4232H.Checked = false;
                }
                else
                {
                    form.rbVCPPortD4232H.Checked = false;
                    form.rbD2XXPortD4232H.Checked = true;
                }
                if (xmlInnerText[29] == "true")
                {
                    form.chbRIPortD4232H.Checked = true;
                }
                else
                {
                    form.chbRIPortD4232H.Checked = false;
                }
                // From here, each IO group reads slew at the first index of its triple, Schmitt at
                // the second, and drive text at the third.
                if (xmlInnerText[30] == "true")
                {
                    form.chbIOASlew4232H.Checked = true;
                }
                else
                {
                    form.chbIOASlew4232H.Checked = false;
                }
                if (xmlInnerText[31] == "true")
                {
                    form.chbIOASchmitt4232H.Checked = true;
                }
                else
                {
                    form.chbIOASchmitt4232H.Checked = false;
                }
                // The drive string is copied unchanged into Text, not SelectedItem as in the
                // FT2232H loader.
                form.cbIOADrive4232H.Text = xmlInnerText[32];
                if (xmlInnerText[33] == "true")
                {
                    form.chbIOBSlew4232H.Checked = true;
                }
                else
                {
                    form.chbIOBSlew4232H.Checked = false;
                }
                if (xmlInnerText[34] == "true")
                {
                    form.chbIOBSchmitt4232H.Checked = true;
                }
                else
                {
                    form.chbIOBSchmitt4232H.Checked = false;
                }
                form.cbIOBDrive4232H.Text = xmlInnerText[35];
                if (xmlInnerText[36] == "true")
                {
                    form.chbIOCSlew4232H.Checked = true;
                }
                else
                {
                    form.chbIOCSlew4232H.Checked = false;
                }
                if (xmlInnerText[37] == "true")
                {
                    form.chbIOCSchmitt4232H.Checked = true;
                }
                else
                {
                    form.chbIOCSchmitt4232H.Checked = false;
                }
                form.cbIOCDrive4232H.Text = xmlInnerText[38];
                if (xmlInnerText[39] == "true")
                {
                    form.chbIODSlew4232H.Checked = true;
                }
                else
                {
                    form.chbIODSlew4232H.Checked = false;
                }
                if (xmlInnerText[40] == "true")
                {
                    form.chbIODSchmitt4232H.Checked = true;
                }
                else
                {
                    form.chbIODSchmitt4232H.Checked = false;
                }
                // 41 is the highest index read, so the array needs at least 42 elements. A shorter
                // array throws IndexOutOfRangeException here or earlier, and the catch turns it
                // into false.
                form.cbIODDrive4232H.Text = xmlInnerText[41];
            }
            catch
            {
                // Any exception in the block ends up here. Controls already assigned before the
                // failing index are not rolled back.
                return false;
            }

            return true;

        }

        /// <summary>
        /// Index layout: 17 suspend flag, 18 TPRDRV, 19-21 side A hardware mode, 23 side A driver,
        /// 25-27 side B hardware mode, 29 side B driver. IO groups A to D use triples 31-33, 34-36,
        /// 37-39 and 40-42. The highest index is 42, so the array needs 43 elements.
        /// </summary>
        public bool loadFT2232H(int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            try
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case, so "True" works
                // here. The later == "true" tests are case-sensitive and would treat "True" as
                // false.
                form.chbDBusSuspend2232H.Checked = Convert.ToBoolean(xmlInnerText[17]);
                form.nud2232H_TPRDRV.Value = Convert.ToInt16(xmlInnerText[18]);
                // The first of indices 19, 20 and 21 that equals "true" wins. When none does, OPTO
                // is chosen, so exactly one of the four radio buttons ends up checked. Example:
                // [19]="false", [20]="true", [21]="true" selects 245FIFO.
                if (xmlInnerText[19] == "true")
                {
                    form.rbSideAHardRS232.Checked = true;
                    form.rbSideAHard245FIFO.Checked = false;
                    form.rbSideAHardCPUFIFO.Checked = false;
                    form.rbSideAHardOPTO.Checked = false;
                }
                else if (xmlInnerText[20] == "true")
                {
                    form.rbSideAHardRS232.Checked = false;
                    form.rbSideAHard245FIFO.Checked = true;
                    form.rbSideAHardCPUFIFO.Checked = false;
                    form.rbSideAHardOPTO.Checked = false;
                }
                else if (xmlInnerText[21] == "true")
                {
                    form.rbSideAHardRS232.Checked = false;
                    form.rbSideAHard245FIFO.Checked = false;
                    form.rbSideAHardCPUFIFO.Checked = true;
                    form.rbSideAHardOPTO.Checked = false;
                }
                else
                {
                    form.rbSideAHardRS232.Checked = false;
                    form.rbSideAHard245FIFO.Checked = false;
                    form.rbSideAHardCPUFIFO.Checked = false;
                    form.rbSideAHardOPTO.Checked = true;
                }
                // If the value is not exactly "true", D2XX is selected. Index 24 lies between the
                // side A driver and side B mode and is not read.
                if (xmlInnerText[23] == "true")
                {
                    form.rbSideADriverVCP.Checked = true;
                    form.rbSideADriverD2XX.Checked = false;
                }
                else
                {
                    form.rbSideADriverVCP.Checked = false;
                    form.rbSideADriverD2XX.Checked = true;
                }
                // Side B uses the same priority chain as side A, with OPTO as the fallback when
                // none of 25, 26 and 27 equals "true".
                if (xmlInnerText[25] == "true")
                {
                    form.rbSideBHardRS232.Checked = true;
                    form.rbSideBHard245FIFO.Checked = false;
                    form.rbSideBHardCPUFIFO.Checked = false;
                    form.rbSideBHardOPTO.Checked = false;
                }
                else if (xmlInnerText[26] == "true")
                {
                    form.rbSideBHardRS232.Checked = false;
                    form.rbSideBHard245FIFO.Checked = true;
                    form.rbSideBHardCPUFIFO.Checked = false;
                    form.rbSideBHardOPTO.Checked = false;
                }
                else if (xmlInnerText[27] == "true")
                {
                    form.rbSideBHardRS232.Checked = false;
                    form.rbSideBHard245FIFO.Checked = false;
                    form.rbSideBHardCPUFIFO.Checked = true;
                    form.rbSideBHardOPTO.Checked = false;
                }
                else
                {
                    form.rbSideBHardRS232.Checked = false;
                    form.rbSideBHard245FIFO.Checked = false;
                    form.rbSideBHardCPUFIFO.Checked = false;
                    form.rbSideBHardOPTO.Checked = true;
                }
                if (xmlInnerText[29] == "true")
                {
                    form.rbSideBDriverVCP.Checked = true;
                    form.rbSideBDriverD2XX.Checked = false;
                }
                else
                {
                    form.rbSideBDriverVCP.Checked = false;
                    form.rbSideBDriverD2XX.Checked = true;
                }
                // Each IO group reads its slow flag, its Schmitt flag and then its drive value, in
                // that order.
                if (xmlInnerText[31] == "true")
                {
                    form.chbIOASlow2232H.Checked = true;
                }
                else
                {
                    form.chbIOASlow2232H.Checked = false;
                }
                if (xmlInnerText[32] == "true")
                {
                    form.chbIOASchmitt2232H.Checked = true;
                }
                else
                {
                    form.chbIOASchmitt2232H.Checked = false;
                }
                // Assigns the string as SelectedItem, so the drive text is matched against the
                // combo box's existing items instead of being written as free text.
                form.cbIOADrive2232H.SelectedItem = xmlInnerText[33];
                if (xmlInnerText[34] == "true")
                {
                    form.chbIOBSlow2232H.Checked = true;
                }
                else
                {
                    form.chbIOBSlow2232H.Checked = false;
                }
                if (xmlInnerText[35] == "true")
                {
                    form.chbIOBSchmitt2232H.Checked = true;
                }
                else
                {
                    form.chbIOBSchmitt2232H.Checked = false;
                }
                form.cbIOBDrive2232H.SelectedItem = xmlInnerText[36];
                if (xmlInnerText[37] == "true")
                {
                    form.chbIOCSlow2232H.Checked = true;
                }
                else
                {
                    form.chbIOCSlow2232H.Checked = false;
                }
                if (xmlInnerText[38] == "true")
                {
                    form.chbIOCSchmitt2232H.Checked = true;
                }
                else
                {
                    form.chbIOCSchmitt2232H.Checked = false;
                }
                form.cbIOCDrive2232H.SelectedItem = xmlInnerText[39];
                if (xmlInnerText[40] == "true")
                {
                    form.chbIODSlow2232H.Checked = true;
                }
                else
                {
                    form.chbIODSlow2232H.Checked = false;
                }
                if (xmlInnerText[41] == "true")
                {
                    form.chbIODSchmitt2232H.Checked = true;
                }
                else
                {
                    form.chbIODSchmitt2232H.Checked = false;
                }
                form.cbIODDrive2232H.SelectedItem = xmlInnerText[42];

                // Returning inside the try gives the same outcome as returning after it in the
                // FT4232H loader. Only an exception yields false.
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reads fourteen consecutive indices, 17-30, each through Convert.ToBoolean. Side A covers
        /// 17-23 (four mode buttons, high IO, VCP, D2XX) and side B covers 24-30 in the same order.
        /// Any value other than true or false in some letter case, such as "1" or "yes", throws
        /// FormatException and returns false.
        /// </summary>
        public bool loadFT2232D(int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            try
            {
                // The buttons of each group are assigned one after another in this order, so the
                // final checked state depends on the sequence of these assignments.
                form.rbAUART2232D.Checked = Convert.ToBoolean(xmlInnerText[17]);
                form.rbA2452232D.Checked = Convert.ToBoolean(xmlInnerText[18]);
                form.rbACPU2232D.Checked = Convert.ToBoolean(xmlInnerText[19]);
                form.rbAOPTO2232D.Checked = Convert.ToBoolean(xmlInnerText[20]);
                form.chbAHighIO2232D.Checked = Convert.ToBoolean(xmlInnerText[21]);
                form.rbSideAVCP2232D.Checked = Convert.ToBoolean(xmlInnerText[22]);
                form.rbSideAD2XX2232D.Checked = Convert.ToBoolean(xmlInnerText[23]);
                form.rbBUART2232D.Checked = Convert.ToBoolean(xmlInnerText[24]);
                form.rbB2452232D.Checked = Convert.ToBoolean(xmlInnerText[25]);
                form.rbBCPU2232D.Checked = Convert.ToBoolean(xmlInnerText[26]);
                form.rbBOPTO2232D.Checked = Convert.ToBoolean(xmlInnerText[27]);
                form.chbBHighIO2232D.Checked = Convert.ToBoolean(xmlInnerText[28]);
                form.rbSideBVCP2232D.Checked = Convert.ToBoolean(xmlInnerText[29]);
                form.rbSideBD2XX2232D.Checked = Convert.ToBoolean(xmlInnerText[30]);
                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Reads three consecutive indices, 17-19, as high IO, D2XX and external oscillator flags.
        /// A missing element or a non-boolean string makes it return false.
        /// </summary>
        public bool loadFT245R(int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            try
            {
                form.chbHighIO245R.Checked = Convert.ToBoolean(xmlInnerText[17]);
                form.chbD2XX245R.Checked = Convert.ToBoolean(xmlInnerText[18]);
                form.chbExternalOscillator245R.Checked = Convert.ToBoolean(xmlInnerText[19]);
                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Index layout: 17-19 are parsed with Convert.ToBoolean, 20-27 are signal-line flags, and
        /// 28-32 are the C0 to C4 combo box texts, so the array needs 33 elements.
        /// </summary>
        public bool loadFT232R(int deviceNumber, FTDIreprogrammer form, string[] xmlInnerText)
        {
            try
            {
                form.chbHighIO232R.Checked = Convert.ToBoolean(xmlInnerText[17]);
                form.chbD2XX232R.Checked = Convert.ToBoolean(xmlInnerText[18]);
                form.chbExternalOscillator.Checked = Convert.ToBoolean(xmlInnerText[19]);
                // The signal-line flags test for "false" instead of "true": only the exact string
                // "false" unchecks a box. "False", "" or "0" therefore check it, which is the
                // opposite default from the FT4232H and FT2232H loaders.
                if (xmlInnerText[20] == "false")
                {
                    form.chbTXD232R.Checked = false;
                }
                else
                {
                    form.chbTXD232R.Checked = true;
                }
                if (xmlInnerText[21] == "false")
                {
                    form.chbRXD232R.Checked = false;
                }
                else
                {
                    form.chbRXD232R.Checked = true;
                }
                if (xmlInnerText[22] == "false")
                {
                    form.chbRTS232R.Checked = false;
                }
                else
                {
                    form.chbRTS232R.Checked = true;
                }
                if (xmlInnerText[23] == "false")
                {
                    form.chbCTS232R.Checked = false;
                }
                else
                {
                    form.chbCTS232R.Checked = true;
                }
                if (xmlInnerText[24] == "false")
                {
                    form.chbDTR232R.Checked = false;
                }
                else
                {
                    form.chbDTR232R.Checked = true;
                }
                if (xmlInnerText[25] == "false")
                {
                    form.chbDSR232R.Checked = false;
                }
                else
                {
                    form.chbDSR232R.Checked = true;
                }
                if (xmlInnerText[26] == "false")
                {
                    form.chbDCD232R.Checked = false;
                }
                else
                {
                    form.chbDCD232R.Checked = true;
                }
                if (xmlInnerText[27] == "false")
                {
                    form.chbRI232R.Checked = false;
                }
                else
                {
                    form.chbRI232R.Checked = true;
                }
                // The five C-pin strings are copied unchanged into the combo boxes' Text, in order
                // from C0 to C4.
                form.cbC0232R.Text = xmlInnerText[28];
                form.cbC1232R.Text = xmlInnerText[29];
                form.cbC2232R.Text = xmlInnerText[30];
                form.cbC3232R.Text = xmlInnerText[31];
                form.cbC4232R.Text = xmlInnerText[32];
                return true;
            }
            catch
            {
                // Reached on a short array or an unparseable boolean at 17-19. Boxes set before
                // the failing index keep their new values.
                return false;
            }


        }
    }
}
