/*
 * Loads the entry chosen in resultsList into the editor form. It first resets the form's flags,
 * highlights and combo boxes, then reads bytes directly from the file named in headerLabel at
 * offsets derived from the selected index in 192-byte steps: it builds a numeric ID from two
 * 2-byte reads and decodes three 46-byte UTF-8 name fields. The current values of many numeric
 * spinners are mapped onto check boxes, combo boxes and texts, with position and height texts
 * taken from StringResources and nationality names taken from an INI file chosen by the UI
 * language. Finally it computes a weighted overall rating for the selected category, shows it,
 * starts previewTimer, renames the list entry and re-enables metroTextButton02.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Holders;
using Ini;
using MetroFramework.Forms;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// The steps must run in this order because later steps read controls that earlier steps
        /// set; for example, categoryCombo is set from numericUpDown47 before the slot highlight
        /// and the rating formula read it.
        /// </summary>
        private void ShowSelectedPlayer(object sender, EventArgs e)
        {
            numericUpDown35.Value = 0;
            loadProgressBar.Value = 0;
            // Empty list text means there is nothing to show, so the button is disabled and the
            // method returns before any file is opened.
            if (resultsList.Text == "")
            {
                metroTextButton02.Enabled = false;
                return;
            }

            foreach (Control ctrl in mainTabs.Controls)
            {
                ctrl.Font = ROBOTO_BOLD_12;
            }
            // Potential spinners start white; only entries other than the first are recoloured
            // further down, so the first entry keeps white backgrounds.
            foreach (Control c in potentialGroupBox.Controls)
            {
                if (c is NumericUpDown)
                {
                    NumericUpDown n = (NumericUpDown)c;
                    n.BackColor = Color.White;
                }
            }
            // Clearing the flags first means that any box whose source spinner holds neither 0 nor
            // 1 shows unchecked rather than keeping the previous entry's state.
            foreach (Control c in attributesGroupBox.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox cb = (CheckBox)c;
                    if (cb.Checked) cb.Checked = false;
                }
            }
            foreach (Control c in groupAbilities.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox cb = (CheckBox)c;
                    if (cb.Checked) cb.Checked = false;
                }
            }

            ComboBox[] slotCombos =
            {
                cbSlot4, metroComboBox09, cbSlot6, cbSlot3, footCombo, cbSlot7, cbSlot9,
                ageCombo, cbSlot2, metroComboBox06, cbSlot5, metroComboBox07, cbSlot1
            };
            // Index 2 is the default; the slot loop further down changes it only when a source
            // spinner holds 1 or 2.
            foreach (ComboBox combo in slotCombos)
            {
                combo.SelectedIndex = 2;
            }

            // Each call opens the file again, seeks to the absolute offset and reads up to count
            // bytes; ReadBytes returns fewer bytes if the file ends first.
            Func<int, int, byte[]> readPlayerBytes = (offset, count) =>
            {
                BinaryReader reader = new BinaryReader(new FileStream(headerLabel.Text, FileMode.Open, FileAccess.Read));
                reader.BaseStream.Position = offset;
                byte[] data = reader.ReadBytes(count);
                reader.Close();
                return data;
            };

            // Each entry occupies a 192-byte block, so index 2 reads two bytes at 384 plus the
            // base offset from resource 31.
            int idOffset = resultsList.SelectedIndex * 192 + Convert.ToInt32(StringResources.Get(31));
            StringBuilder idHex = new StringBuilder();
            foreach (byte b in readPlayerBytes(idOffset, 2))
            {
                // Each byte is formatted with the format text from resource 1248 and appended in
                // file order.
                idHex.Append(b.ToString(StringResources.Get(1248)));
            }
            shirtNameTextBox.Text = idHex.ToString();
            // The first two characters of the formatted ID become the prefix that is reused in the
            // ID below.
            filePathTextBox.Text = shirtNameTextBox.Text.Substring(0, 2);

            int nextOffset = resultsList.SelectedIndex * 192 + Convert.ToInt32(StringResources.Get(25));
            StringBuilder nextHex = new StringBuilder();
            foreach (byte b in readPlayerBytes(nextOffset, 2))
            {
                nextHex.Append(b.ToString(StringResources.Get(1248)));
            }
            // Combined text is the second read's formatted bytes followed by the prefix.
            string combined = nextHex.ToString() + filePathTextBox.Text;
            downloadUrlBox.Text = combined;
            playerNameTextBox.Text = combined;
            // downloadUrlBox briefly holds the first two characters only for the debug print, then
            // gets the full combined text back, so the net effect is the debug output.
            downloadUrlBox.Text = downloadUrlBox.Text.Substring(0, 2);
            Debug.Print(downloadUrlBox.Text);
            downloadUrlBox.Text = combined;
            string secondByte = downloadUrlBox.Text.Substring(2, 2);
            // For example, with prefix "1A" and combined "3C001A", characters 2–3 are "00", so the
            // text becomes "1A00" and parses as hex 0x1A00 = 6656.
            downloadUrlBox.Text = filePathTextBox.Text + downloadUrlBox.Text.Substring(2, 2);
            int playerId = int.Parse(downloadUrlBox.Text, NumberStyles.HexNumber);
            // The decimal ID replaces the hex text and is later placed into the portrait image
            // address.
            downloadUrlBox.Text = playerId.ToString();

            // Only the two prefixes given by resources 1253 and 1258 count as known; they decide
            // both metroTextBox02 and which mode text is shown.
            bool knownPrefix = filePathTextBox.Text == StringResources.Get(1253)
                || filePathTextBox.Text == StringResources.Get(1258);
            // With secondByte "0F" this shows 15.
            if (knownPrefix)
                metroTextBox02.Text = int.Parse(secondByte, NumberStyles.HexNumber).ToString();
            else
                metroTextBox02.Text = "";

            // Mode indices other than 0 and 1 leave metroTextBox03 unchanged.
            if (modeComboBox.SelectedIndex == 0)
                metroTextBox03.Text = StringResources.Get(knownPrefix ? 1263 : 1272);
            else if (modeComboBox.SelectedIndex == 1)
                metroTextBox03.Text = StringResources.Get(knownPrefix ? 1281 : 1292);

            // Only spinner values 0 and 1 map to a combo index; any other value leaves the combo
            // as it was.
            if (numericUpDown103.Value == 0) metroComboBox05.SelectedIndex = 0;
            else if (numericUpDown103.Value == 1) metroComboBox05.SelectedIndex = 1;
            if (numericUpDown98.Value == 0) metroComboBox21.SelectedIndex = 0;
            else if (numericUpDown98.Value == 1) metroComboBox21.SelectedIndex = 1;

            // Sources and targets are parallel arrays of 35 items each, paired by position, so
            // both lists must change together.
            NumericUpDown[] flagSources =
            {
                numericUpDown95, numericUpDown94, numericUpDown93, numericUpDown68, numericUpDown106,
                numericUpDown92, numericUpDown91, numericUpDown90, numericUpDown89, numericUpDown88,
                numericUpDown87, numericUpDown86, numericUpDown85, numericUpDown84, numericUpDown67,
                numericUpDown83, numericUpDown82, numericUpDown81, numericUpDown80, numericUpDown79,
                numericUpDown78, numericUpDown77, numericUpDown76, numericUpDown75, numericUpDown74,
                numericUpDown73, numericUpDown72, numericUpDown71, numericUpDown96, numericUpDown108,
                numericUpDown104, numericUpDown102, numericUpDown107, numericUpDown39, numericUpDown97
            };
            CheckBox[] flagTargets =
            {
                metroCheckBox31, metroCheckBox30, metroCheckBox29, metroCheckBox32, metroCheckBox33,
                metroCheckBox34, metroCheckBox35, metroCheckBox28, metroCheckBox27, metroCheckBox26,
                metroCheckBox25, metroCheckBox24, metroCheckBox23, metroCheckBox22, metroCheckBox21,
                metroCheckBox15, metroCheckBox16, metroCheckBox17, metroCheckBox18, metroCheckBox19,
                metroCheckBox20, metroCheckBox14, metroCheckBox13, metroCheckBox12, metroCheckBox11,
                metroCheckBox10, metroCheckBox09, metroCheckBox08, metroCheckBox01, metroCheckBox07,
                metroCheckBox06, metroCheckBox05, metroCheckBox04, metroCheckBox03, metroCheckBox02
            };
            // A value of 0 unchecks and 1 checks; any other value leaves the box as reset above.
            for (int i = 0; i < flagSources.Length; i++)
            {
                if (flagSources[i].Value == 0) flagTargets[i].Checked = false;
                else if (flagSources[i].Value == 1) flagTargets[i].Checked = true;
            }

            try
            {
                // Both addresses wrap a value between two resource texts; any exception here is
                // swallowed so the rest of the form still loads.
                portraitPictureBox.ImageLocation = StringResources.Get(1305) + downloadUrlBox.Text + StringResources.Get(1422);
                pictureBox20.ImageLocation = StringResources.Get(1431) + textBox18.Text + StringResources.Get(1422);
            }
            catch { }

            // Only the two languages named by resources 1 and 4 fill the nationality combos; other
            // UI languages leave them unchanged.
            string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            if (language == StringResources.Get(1))
            {
                IniFile firstIni = new IniFile(NationalityIniOne);
                // The lookup uses the spinner's value as text for the key under section 1552.
                metroComboBox02.Text = firstIni.IniReadValue(StringResources.Get(1552), numericUpDown38.Value.ToString());
                IniFile secondIni = new IniFile(NationalityIniOne);
                metroComboBox04.Text = secondIni.IniReadValue(StringResources.Get(1552), itemCountNumeric.Value.ToString());
            }
            else if (language == StringResources.Get(4))
            {
                IniFile firstIni = new IniFile(NationalityIniTwo);
                metroComboBox02.Text = firstIni.IniReadValue(StringResources.Get(1552), numericUpDown38.Value.ToString());
                IniFile secondIni = new IniFile(NationalityIniTwo);
                metroComboBox04.Text = secondIni.IniReadValue(StringResources.Get(1552), itemCountNumeric.Value.ToString());
            }

            // Thirteen position texts; the spinner value 0–12 selects both the text and the
            // categoryCombo index, and any other value changes neither.
            int[] positionTextIds = { 1571, 1576, 1581, 1586, 1591, 1598, 1605, 1612, 1619, 1626, 1633, 1640, 1645 };
            for (int pos = 0; pos < positionTextIds.Length; pos++)
            {
                if (numericUpDown47.Value == pos)
                {
                    birthYearTextBox.Text = StringResources.Get(positionTextIds[pos]);
                    categoryCombo.SelectedIndex = pos;
                    // Index 0 gets (219,161,16), 1–3 get (36,105,217), 4–8 get (75,159,35) and
                    // 9–12 get (190,38,46); for example, 5 falls in the third band.
                    categoryCombo.BackColor = pos == 0 ? Color.FromArgb(219, 161, 16)
                        : pos <= 3 ? Color.FromArgb(36, 105, 217)
                        : pos <= 8 ? Color.FromArgb(75, 159, 35)
                        : Color.FromArgb(190, 38, 46);
                    break;
                }
            }

            // As above, only 0 and 1 are mapped.
            if (numericUpDown101.Value == 0) imageTypeComboBox.SelectedIndex = 0;
            else if (numericUpDown101.Value == 1) imageTypeComboBox.SelectedIndex = 1;

            NumericUpDown[] slotSources =
            {
                numericUpDown41, numericUpDown40, numericUpDown63, numericUpDown69, numericUpDown53,
                numericUpDown66, numericUpDown58, numericUpDown57, numericUpDown59, numericUpDown64,
                numericUpDown65, numericUpDown60, numericUpDown61
            };
            // This holds the same 13 combos as slotCombos but in a different order, and it is
            // paired by position with slotSources.
            ComboBox[] slotTargets =
            {
                cbSlot4, metroComboBox09, cbSlot6, cbSlot3, cbSlot7,
                footCombo, cbSlot9, cbSlot2, ageCombo, cbSlot5,
                metroComboBox06, cbSlot1, metroComboBox07
            };
            // The mapping is reversed: 0 gives index 2, 1 gives 1 and 2 gives 0; any other value
            // keeps the index 2 set at the start.
            for (int i = 0; i < slotSources.Length; i++)
            {
                if (slotSources[i].Value == 0) slotTargets[i].SelectedIndex = 2;
                else if (slotSources[i].Value == 1) slotTargets[i].SelectedIndex = 1;
                else if (slotSources[i].Value == 2) slotTargets[i].SelectedIndex = 0;
            }

            int[] heightTextIds =
            {
                1650, 1657, 1682, 1707, 1736, 1767, 1796, 1819, 1840,
                1861, 1888, 1917, 1956, 1995, 2016, 2053, 2070, 2111
            };
            // Eighteen height texts; spinner value h from 0 to 17 selects text h and combo index
            // h.
            for (int h = 0; h < heightTextIds.Length; h++)
            {
                if (numericUpDown48.Value == h)
                {
                    heightTextBox.Text = StringResources.Get(heightTextIds[h]);
                    metroComboBox01.SelectedIndex = h;
                    break;
                }
            }

            Encoding nameEncoding = Encoding.UTF8;
            // The first entry reads its fields from the start of its record.
            if (resultsList.SelectedIndex == 0)
            {
                // For the first entry, the index term is 0, so each offset is just the resource
                // constant.
                int nameOffset = resultsList.SelectedIndex * 192 + Convert.ToInt32(StringResources.Get(2152));
                metroTextBox06.Text = nameEncoding.GetString(readPlayerBytes(nameOffset, 46));
                metroTextBox05.Text = nameEncoding.GetString(readPlayerBytes(resultsList.SelectedIndex * 192 + Convert.ToInt32(StringResources.Get(9476)), 46));
                // This overwrites the hex ID text that was written into shirtNameTextBox earlier.
                shirtNameTextBox.Text = StringResources.Get(2157);
                int altOffset = resultsList.SelectedIndex * 192 + Convert.ToInt32(StringResources.Get(2184));
                textBox05.Text = nameEncoding.GetString(readPlayerBytes(altOffset, 46));
            }
            else
            {
                // For other entries, offsets are counted back from the end of the record: for
                // index 3 the end is 768, minus the resource 2189 constant.
                int nameOffset = (resultsList.SelectedIndex + 1) * 192 - Convert.ToInt32(StringResources.Get(2189));
                metroTextBox06.Text = nameEncoding.GetString(readPlayerBytes(nameOffset, 46));
                int altOffset = (resultsList.SelectedIndex + 1) * 192 - Convert.ToInt32(StringResources.Get(2194));
                textBox05.Text = nameEncoding.GetString(readPlayerBytes(altOffset, 46));
                int listOffset = (resultsList.SelectedIndex + 1) * 192 - Convert.ToInt32(StringResources.Get(2201));
                metroTextBox05.Text = nameEncoding.GetString(readPlayerBytes(listOffset, 46));

                // Bands: 95 and above, 90, 80, 70, 60 and below 60; for example, 84 falls in the
                // 80 band and gets (171,254,14).
                foreach (Control c in potentialGroupBox.Controls)
                {
                    if (c is NumericUpDown)
                    {
                        NumericUpDown n = (NumericUpDown)c;
                        if (n.Value >= 95) n.BackColor = Color.FromArgb(0, 249, 136);
                        else if (n.Value >= 90) n.BackColor = Color.FromArgb(87, 255, 66);
                        else if (n.Value >= 80) n.BackColor = Color.FromArgb(171, 254, 14);
                        else if (n.Value >= 70) n.BackColor = Color.FromArgb(233, 217, 7);
                        else if (n.Value >= 60) n.BackColor = Color.FromArgb(226, 166, 10);
                        else n.BackColor = Color.FromArgb(232, 53, 59);
                    }
                }

                // The order differs from slotTargets, so category k marks categoryTargets[k] and
                // not necessarily the k-th slot of the loop above.
                ComboBox[] categoryTargets =
                {
                    cbSlot4, cbSlot6, metroComboBox09, cbSlot3, cbSlot7, cbSlot9, footCombo,
                    cbSlot2, ageCombo, metroComboBox06, cbSlot1, cbSlot5, metroComboBox07
                };
                int category = categoryCombo.SelectedIndex;
                // The range check skips the highlight when categoryCombo has no selection (-1) or
                // an index past the 13 combos.
                if (category >= 0 && category < categoryTargets.Length)
                {
                    categoryTargets[category].SelectedIndex = 0;
                }
            }

            // Each stat contributes (value − 25) × weight, computed in decimal and then converted
            // to double.
            Func<NumericUpDown, double, double> weighted = (stat, weight) => (double)(stat.Value - 25) * weight;
            double overall;
            bool hasOverall = true;
            switch (categoryCombo.SelectedIndex)
            {
                // Example: with all four stats at 80, 55 × 0.52 × 2 = 57.2 and 55 × 0.12 × 2 =
                // 13.2, giving 70.4 + 7 = 77.4, which rounds to 77.
                case 0:
                    overall = weighted(RatingSpinner5, 0.52) + weighted(RatingSpinner4, 0.52) + weighted(RatingUpDown1, 0.12)
                        + weighted(RatingSpinner7, 0.12) + 7d;
                    break;
                case 1:
                    overall = weighted(numericUpDown32, 0.2) + weighted(RatingUpDown6, 0.27) + weighted(RatingUpDown5, 0.27)
                        + weighted(RatingUpDown3, 0.11) + weighted(RatingUpDown1, 0.21) + weighted(RatingSpinner7, 0.21)
                        + weighted(RatingSpinner6, 0.1) + 7d;
                    break;
                // Categories 2 and 3 share one formula, as do 6 with 7 and 9 with 10.
                case 2:
                case 3:
                    overall = weighted(numColorSpinnerOne, 0.06) + weighted(numColorSpinnerTwo, 0.1) + weighted(firstUpDown, 0.15)
                        + weighted(numericUpDown20, 0.15) + weighted(RatingUpDown6, 0.15) + weighted(RatingUpDown5, 0.14)
                        + weighted(RatingUpDown3, 0.15) + weighted(RatingUpDown2, 0.15) + weighted(RatingUpDown1, 0.12)
                        + weighted(RatingSpinner7, 0.12) + weighted(RatingSpinner6, 0.13) + 8d;
                    break;
                case 4:
                    overall = weighted(numColorSpinnerOne, 0.07) + weighted(numColorSpinnerTwo, 0.19) + weighted(firstUpDown, 0.16)
                        + weighted(minSpeedValue, 0.19) + weighted(numericUpDown20, 0.2) + weighted(numericUpDown23, 0.13)
                        + weighted(RatingUpDown6, 0.07) + weighted(RatingUpDown5, 0.03) + weighted(RatingUpDown3, 0.03)
                        + weighted(RatingUpDown2, 0.03) + weighted(RatingUpDown1, 0.14) + weighted(RatingSpinner7, 0.05)
                        + weighted(RatingSpinner6, 0.15) + 8d;
                    break;
                case 5:
                    overall = weighted(numColorSpinnerOne, 0.05) + weighted(numColorSpinnerTwo, 0.25) + weighted(firstUpDown, 0.25)
                        + weighted(minSpeedValue, 0.25) + weighted(numericUpDown20, 0.22) + weighted(RatingUpDown6, 0.03)
                        + weighted(RatingUpDown3, 0.04) + weighted(RatingUpDown2, 0.06) + weighted(RatingUpDown1, 0.05)
                        + weighted(RatingSpinner6, 0.18) + 7d;
                    break;
                case 6:
                case 7:
                    overall = weighted(numColorSpinnerOne, 0.07) + weighted(numColorSpinnerTwo, 0.16) + weighted(firstUpDown, 0.26)
                        + weighted(minSpeedValue, 0.07) + weighted(numericUpDown20, 0.13) + weighted(numericUpDown23, 0.04)
                        + weighted(RatingUpDown3, 0.26) + weighted(RatingUpDown2, 0.23) + weighted(RatingSpinner6, 0.14) + 7d;
                    break;
                case 8:
                    overall = weighted(numColorSpinnerOne, 0.15) + weighted(numColorSpinnerTwo, 0.23) + weighted(firstUpDown, 0.23)
                        + weighted(minSpeedValue, 0.23) + weighted(numericUpDown20, 0.15) + weighted(fourthUpDown, 0.18)
                        + weighted(RatingUpDown3, 0.05) + weighted(RatingUpDown2, 0.07) + weighted(RatingUpDown1, 0.05)
                        + weighted(RatingSpinner6, 0.03) + 7d;
                    break;
                case 9:
                case 10:
                    overall = weighted(numColorSpinnerOne, 0.18) + weighted(numColorSpinnerTwo, 0.22) + weighted(firstUpDown, 0.22)
                        + weighted(minSpeedValue, 0.05) + weighted(numericUpDown20, 0.1) + weighted(fourthUpDown, 0.12)
                        + weighted(RatingUpDown4, 0.05) + weighted(RatingUpDown3, 0.16) + weighted(RatingUpDown2, 0.16)
                        + weighted(RatingUpDown1, 0.06) + weighted(RatingSpinner6, 0.06) + 9d;
                    break;
                case 11:
                    overall = weighted(numColorSpinnerOne, 0.16) + weighted(numColorSpinnerTwo, 0.2) + weighted(firstUpDown, 0.2)
                        + weighted(minSpeedValue, 0.1) + weighted(numericUpDown20, 0.1) + weighted(fourthUpDown, 0.15)
                        + weighted(RatingUpDown4, 0.06) + weighted(RatingUpDown3, 0.1) + weighted(RatingUpDown2, 0.2)
                        + weighted(RatingUpDown1, 0.07) + weighted(RatingSpinner6, 0.04) + 7d;
                    break;
                case 12:
                    overall = weighted(numColorSpinnerOne, 0.33) + weighted(numColorSpinnerTwo, 0.25) + weighted(firstUpDown, 0.15)
                        + weighted(fourthUpDown, 0.38) + weighted(numericUpDown32, 0.03) + weighted(RatingUpDown3, 0.05)
                        + weighted(RatingUpDown2, 0.05) + weighted(RatingUpDown1, 0.1) + weighted(RatingSpinner7, 0.03) + 7d;
                    break;
                // With no category or an unknown one, the label and timer are left untouched.
                default:
                    overall = 0;
                    hasOverall = false;
                    break;
            }
            if (hasOverall)
            {
                // Midpoints round away from zero, so 76.5 gives 77 rather than 76; the checked
                // cast throws OverflowException instead of wrapping if the value falls outside the
                // int range.
                int rounded = checked((int)Math.Round(overall, MidpointRounding.AwayFromZero));
                metroLabel44.Text = rounded.ToString();
                previewTimer.Enabled = true;
            }

            // The list entry is renamed to the name just decoded for metroTextBox05.
            resultsList.Items[resultsList.SelectedIndex] = metroTextBox05.Text;
            // The button is re-enabled only after a full load, matching its disabling on the empty
            // path.
            metroTextButton02.Enabled = true;
        }
    }
}
