/*
 * Fills the form's labels, group boxes, tab, check boxes, links and combo box entries with text
 * from StringResources. LoadLanguageLabels does all of this work. It uses one of two sets of
 * integer resource ids, chosen by modeComboBox.SelectedIndex. It reads the mode index and
 * filePathTextBox, looks up each string by id and writes it straight into the controls, keeping no
 * state of its own. Both branches set nearly the same controls in the same order, so a control
 * added to one branch usually needs a matching line in the other. Every combo box list is rebuilt
 * on each call, so code that depends on a selection in those lists must reselect after this runs.
 */
using MetroFramework.Forms;
using System;
using App.Holders;

namespace PES_2017_Player_Editor
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// Has the usual sender and EventArgs pair, but reads neither. The result depends only on
        /// modeComboBox.SelectedIndex and filePathTextBox.Text at the time of the call. Calling it
        /// twice with the same index gives the same texts, because each combo box is cleared before
        /// its entries are added.
        /// </summary>
        private void LoadLanguageLabels(object sender, EventArgs e)
        {
            // Index 0 and index 1 each choose a full set of resource ids. Any other index,
            // including -1 when nothing is selected, matches neither branch, so every control
            // keeps the text and entries it already had.
            if (modeComboBox.SelectedIndex == 0)
            {
                // Each Get call takes an integer id, and the string it returns is assigned as it
                // is. Nothing here checks or changes it, so the screen shows exactly what
                // StringResources returns for that id.
                metroLabel25.Text = StringResources.Get(3758);
                metroLabel26.Text = StringResources.Get(3765);
                metroLabel29.Text = StringResources.Get(3772);
                metroLabel28.Text = StringResources.Get(3779);
                groupAbilities.Text = StringResources.Get(3786);
                attributesGroupBox.Text = StringResources.Get(3813);
                potentialGroupBox.Text = StringResources.Get(3850);
                ratingsGroupBox.Text = StringResources.Get(3865);
                contractGroupBox.Text = StringResources.Get(3878);
                OptionsGroupBox.Text = StringResources.Get(3913);
                groupBox07.Text = StringResources.Get(3934);
                // The tab caption uses the same id as potentialGroupBox just above: 3850 here and
                // 6076 in the other branch. So the tab and that group box show the same text in
                // either mode.
                editTab.Text = StringResources.Get(3850);

                // Clearing first keeps the list from growing. Without it, a second call would
                // leave four entries here: the two old ones followed by the same two again.
                // Clearing also drops the current entries and any pick made among them, and this
                // method sets no new selection.
                metroComboBox05.Items.Clear();
                metroComboBox05.Items.Add(StringResources.Get(3953));
                metroComboBox05.Items.Add(StringResources.Get(3958));

                // Gets the same two ids as metroComboBox05, so both lists hold the same entries in
                // the same order. Keep the two in step if either is edited.
                metroComboBox21.Items.Clear();
                metroComboBox21.Items.Add(StringResources.Get(3953));
                metroComboBox21.Items.Add(StringResources.Get(3958));

                // Adds two entries, as the other branch does, so code that reads the selected
                // position sees 0 or 1 in both modes.
                imageTypeComboBox.Items.Clear();
                imageTypeComboBox.Items.Add(StringResources.Get(3965));
                imageTypeComboBox.Items.Add(StringResources.Get(3976));

                // Adds thirteen entries in a fixed order. The other branch also adds thirteen, so
                // a position such as 4 names the same slot in either mode. Changing the order or
                // count in one branch but not the other would shift what each position means.
                categoryCombo.Items.Clear();
                categoryCombo.Items.Add(StringResources.Get(1571));
                categoryCombo.Items.Add(StringResources.Get(1576));
                categoryCombo.Items.Add(StringResources.Get(1581));
                categoryCombo.Items.Add(StringResources.Get(1586));
                categoryCombo.Items.Add(StringResources.Get(1591));
                categoryCombo.Items.Add(StringResources.Get(1598));
                categoryCombo.Items.Add(StringResources.Get(1605));
                categoryCombo.Items.Add(StringResources.Get(1612));
                categoryCombo.Items.Add(StringResources.Get(1619));
                categoryCombo.Items.Add(StringResources.Get(1626));
                categoryCombo.Items.Add(StringResources.Get(1633));
                categoryCombo.Items.Add(StringResources.Get(1640));
                categoryCombo.Items.Add(StringResources.Get(1645));

                // Adds eighteen entries, matching the eighteen in the other branch. As with
                // categoryCombo, each entry's position is what stays the same when the mode
                // changes.
                metroComboBox01.Items.Clear();
                // The first entry uses id 1650 in both branches, so only the entries from position
                // 1 on change with the mode.
                metroComboBox01.Items.Add(StringResources.Get(1650));
                metroComboBox01.Items.Add(StringResources.Get(1657));
                metroComboBox01.Items.Add(StringResources.Get(1682));
                metroComboBox01.Items.Add(StringResources.Get(1707));
                metroComboBox01.Items.Add(StringResources.Get(1736));
                metroComboBox01.Items.Add(StringResources.Get(1767));
                metroComboBox01.Items.Add(StringResources.Get(1796));
                metroComboBox01.Items.Add(StringResources.Get(1819));
                metroComboBox01.Items.Add(StringResources.Get(1840));
                metroComboBox01.Items.Add(StringResources.Get(1861));
                metroComboBox01.Items.Add(StringResources.Get(1888));
                metroComboBox01.Items.Add(StringResources.Get(1917));
                metroComboBox01.Items.Add(StringResources.Get(1956));
                metroComboBox01.Items.Add(StringResources.Get(1995));
                metroComboBox01.Items.Add(StringResources.Get(2016));
                metroComboBox01.Items.Add(StringResources.Get(2053));
                metroComboBox01.Items.Add(StringResources.Get(2070));
                metroComboBox01.Items.Add(StringResources.Get(2111));

                // From here to the end of the branch, labels and check boxes are set one at a
                // time. Each line writes the Text of a named control, so reordering these lines
                // does not change the result.
                metroLabel39.Text = StringResources.Get(3985);
                metroLabel57.Text = StringResources.Get(4002);
                metroLabel58.Text = StringResources.Get(4029);
                metroLabel46.Text = StringResources.Get(4058);
                metroLabel47.Text = StringResources.Get(4081);
                metroLabel45.Text = StringResources.Get(4100);
                metroLabel37.Text = StringResources.Get(4125);
                metroLabel24.Text = StringResources.Get(4154);
                metroLabel23.Text = StringResources.Get(4189);
                metroLabel22.Text = StringResources.Get(4214);
                metroLabel21.Text = StringResources.Get(4233);
                metroLabel20.Text = StringResources.Get(4250);
                metroLabel19.Text = StringResources.Get(4273);
                metroLabel16.Text = StringResources.Get(4292);
                metroLabel15.Text = StringResources.Get(4325);
                metroLabel14.Text = StringResources.Get(4336);
                metroLabel13.Text = StringResources.Get(4349);
                metroLabel12.Text = StringResources.Get(4189);
                metroLabel11.Text = StringResources.Get(4384);
                metroLabel10.Text = StringResources.Get(4411);
                metroLabel09.Text = StringResources.Get(4422);
                metroLabel17.Text = StringResources.Get(4453);
                metroLabel55.Text = StringResources.Get(4478);
                metroLabel18.Text = StringResources.Get(4511);
                metroLabel08.Text = StringResources.Get(4520);
                metroLabel03.Text = StringResources.Get(4535);
                metroLabel04.Text = StringResources.Get(4558);
                metroLabel05.Text = StringResources.Get(4575);
                metroLabel06.Text = StringResources.Get(4592);
                metroLabel07.Text = StringResources.Get(4609);
                metroLabel36.Text = StringResources.Get(4626);
                metroLabel53.Text = StringResources.Get(4657);
                metroLabel56.Text = StringResources.Get(4684);
                metroLabel35.Text = StringResources.Get(4721);
                metroLabel34.Text = StringResources.Get(4766);
                metroLabel33.Text = StringResources.Get(4773);
                metroLabel31.Text = StringResources.Get(4804);
                metroLabel32.Text = StringResources.Get(4831);
                metroLabel40.Text = StringResources.Get(4864);
                metroLabel38.Text = StringResources.Get(4887);
                metroLabel47.Text = StringResources.Get(4081);
                metroLabel46.Text = StringResources.Get(4058);
                metroLabel45.Text = StringResources.Get(4100);
                // These four ids are the same in both branches, so metroLabel48, metroLabel51,
                // metroLabel49 and metroLabel50 read the same whichever mode is chosen.
                metroLabel48.Text = StringResources.Get(4910);
                metroLabel51.Text = StringResources.Get(4937);
                metroLabel49.Text = StringResources.Get(4964);
                metroLabel50.Text = StringResources.Get(4989);

                // Compares filePathTextBox.Text with two fixed resource strings using string
                // equality, which is exact and case-sensitive. The ids compared (1253 and 1258)
                // are the same in both branches; only the text written to metroTextBox03 depends
                // on the mode.
                if (filePathTextBox.Text == StringResources.Get(1253))
                {
                    metroTextBox03.Text = StringResources.Get(1263);
                }
                else if (filePathTextBox.Text == StringResources.Get(1258))
                {
                    // Both matches lead to the same id, 1263. metroTextBox03 therefore shows one
                    // text when the path equals either compared string, and another text for
                    // anything else.
                    metroTextBox03.Text = StringResources.Get(1263);
                }
                else
                {
                    // Runs for any path text that equals neither compared string, including text
                    // that differs from one of them by a single character or only in letter case.
                    metroTextBox03.Text = StringResources.Get(1272);
                }

                // In this branch infoLabel, metroLabel41 and helpLink get their captions here. The
                // other branch also sets metroLink02 at this point, which this branch leaves
                // alone.
                infoLabel.Text = StringResources.Get(5014);
                metroLabel41.Text = StringResources.Get(5037);
                helpLink.Text = StringResources.Get(5058);
                // Check box captions are assigned by control name, not by position, so the mixed
                // numbering (31, 30, 29, 32 and so on) has no effect on the result. Only Text is
                // set, so each box keeps its checked state.
                metroCheckBox31.Text = StringResources.Get(5077);
                metroCheckBox30.Text = StringResources.Get(5106);
                metroCheckBox29.Text = StringResources.Get(5125);
                metroCheckBox32.Text = StringResources.Get(5154);
                metroCheckBox33.Text = StringResources.Get(5171);
                metroCheckBox34.Text = StringResources.Get(5206);
                metroCheckBox35.Text = StringResources.Get(5229);
                metroCheckBox28.Text = StringResources.Get(5244);
                metroCheckBox27.Text = StringResources.Get(5277);
                metroCheckBox26.Text = StringResources.Get(5302);
                metroCheckBox25.Text = StringResources.Get(5341);
                metroCheckBox24.Text = StringResources.Get(5362);
                metroCheckBox23.Text = StringResources.Get(5393);
                metroCheckBox22.Text = StringResources.Get(5422);
                metroCheckBox21.Text = StringResources.Get(5449);
                metroCheckBox15.Text = StringResources.Get(5484);
                metroCheckBox16.Text = StringResources.Get(5513);
                metroCheckBox17.Text = StringResources.Get(5526);
                metroCheckBox18.Text = StringResources.Get(5557);
                metroCheckBox19.Text = StringResources.Get(5596);
                metroCheckBox20.Text = StringResources.Get(5617);
                metroCheckBox14.Text = StringResources.Get(5644);
                metroCheckBox13.Text = StringResources.Get(5659);
                metroCheckBox12.Text = StringResources.Get(5682);
                metroCheckBox11.Text = StringResources.Get(5703);
                metroCheckBox10.Text = StringResources.Get(5734);
                metroCheckBox09.Text = StringResources.Get(5753);
                metroCheckBox08.Text = StringResources.Get(5772);
                metroCheckBox01.Text = StringResources.Get(5803);
                metroCheckBox07.Text = StringResources.Get(5822);
                metroCheckBox06.Text = StringResources.Get(5843);
                metroCheckBox05.Text = StringResources.Get(5874);
                metroCheckBox04.Text = StringResources.Get(5899);
                metroCheckBox03.Text = StringResources.Get(5932);
                metroCheckBox02.Text = StringResources.Get(5955);
                // The thirteen infoLabel controls reuse the ids added to categoryCombo above, in a
                // fixed pairing. infoLabel13 gets the first entry's text (1571), infoLabel01 the
                // second (1576), infoLabel02 the third (1581), infoLabel07 the fifth (1591) and
                // infoLabel09 the thirteenth (1645). The other branch keeps the same pairing with
                // its own ids, so each label always matches one list entry.
                infoLabel13.Text = StringResources.Get(1571);
                infoLabel02.Text = StringResources.Get(1581);
                infoLabel03.Text = StringResources.Get(1586);
                infoLabel01.Text = StringResources.Get(1576);
                infoLabel04.Text = StringResources.Get(1605);
                infoLabel05.Text = StringResources.Get(1612);
                infoLabel07.Text = StringResources.Get(1591);
                infoLabel08.Text = StringResources.Get(1619);
                infoLabel06.Text = StringResources.Get(1598);
                infoLabel09.Text = StringResources.Get(1645);
                infoLabel10.Text = StringResources.Get(1640);
                infoLabel11.Text = StringResources.Get(1633);
                infoLabel12.Text = StringResources.Get(1626);
            }
            else if (modeComboBox.SelectedIndex == 1)
            {
                // Sets the same controls as the index 0 branch, using a second set of ids. A line
                // added to one branch needs a matching line here, or switching modes would leave
                // that control showing the other mode's text.
                metroLabel25.Text = StringResources.Get(5978);
                metroLabel26.Text = StringResources.Get(5985);
                metroLabel29.Text = StringResources.Get(5992);
                metroLabel28.Text = StringResources.Get(5999);
                groupAbilities.Text = StringResources.Get(6006);
                attributesGroupBox.Text = StringResources.Get(6041);
                potentialGroupBox.Text = StringResources.Get(6076);
                ratingsGroupBox.Text = StringResources.Get(6091);
                contractGroupBox.Text = StringResources.Get(6106);
                OptionsGroupBox.Text = StringResources.Get(6151);
                groupBox07.Text = StringResources.Get(6170);
                editTab.Text = StringResources.Get(6076);

                // Cleared and refilled exactly as in the first branch. Clearing is what lets the
                // user switch modes back and forth without entries from both modes ending up in
                // one list.
                metroComboBox05.Items.Clear();
                metroComboBox05.Items.Add(StringResources.Get(6189));
                metroComboBox05.Items.Add(StringResources.Get(6200));

                metroComboBox21.Items.Clear();
                metroComboBox21.Items.Add(StringResources.Get(6189));
                metroComboBox21.Items.Add(StringResources.Get(6200));

                imageTypeComboBox.Items.Clear();
                imageTypeComboBox.Items.Add(StringResources.Get(6209));
                imageTypeComboBox.Items.Add(StringResources.Get(6216));

                categoryCombo.Items.Clear();
                categoryCombo.Items.Add(StringResources.Get(6223));
                categoryCombo.Items.Add(StringResources.Get(6228));
                categoryCombo.Items.Add(StringResources.Get(6235));
                categoryCombo.Items.Add(StringResources.Get(6242));
                categoryCombo.Items.Add(StringResources.Get(6249));
                categoryCombo.Items.Add(StringResources.Get(6256));
                categoryCombo.Items.Add(StringResources.Get(6261));
                categoryCombo.Items.Add(StringResources.Get(6268));
                categoryCombo.Items.Add(StringResources.Get(6275));
                categoryCombo.Items.Add(StringResources.Get(6282));
                categoryCombo.Items.Add(StringResources.Get(6289));
                categoryCombo.Items.Add(StringResources.Get(6296));
                categoryCombo.Items.Add(StringResources.Get(6301));

                metroComboBox01.Items.Clear();
                // As in the first branch, the list starts with id 1650, which both modes share.
                // The other seventeen ids belong to this mode only.
                metroComboBox01.Items.Add(StringResources.Get(1650));
                metroComboBox01.Items.Add(StringResources.Get(6306));
                metroComboBox01.Items.Add(StringResources.Get(6335));
                metroComboBox01.Items.Add(StringResources.Get(6360));
                metroComboBox01.Items.Add(StringResources.Get(6373));
                metroComboBox01.Items.Add(StringResources.Get(6400));
                metroComboBox01.Items.Add(StringResources.Get(6433));
                metroComboBox01.Items.Add(StringResources.Get(6452));
                metroComboBox01.Items.Add(StringResources.Get(6479));
                metroComboBox01.Items.Add(StringResources.Get(6498));
                metroComboBox01.Items.Add(StringResources.Get(6517));
                metroComboBox01.Items.Add(StringResources.Get(6546));
                metroComboBox01.Items.Add(StringResources.Get(6569));
                metroComboBox01.Items.Add(StringResources.Get(6596));
                metroComboBox01.Items.Add(StringResources.Get(6617));
                metroComboBox01.Items.Add(StringResources.Get(6658));
                metroComboBox01.Items.Add(StringResources.Get(6677));
                metroComboBox01.Items.Add(StringResources.Get(6706));

                // Labels are set in the same control order as in the first branch, so the two
                // branches can be read side by side to match each control.
                metroLabel39.Text = StringResources.Get(6739);
                metroLabel57.Text = StringResources.Get(6756);
                metroLabel58.Text = StringResources.Get(6783);
                metroLabel46.Text = StringResources.Get(6814);
                metroLabel47.Text = StringResources.Get(6837);
                metroLabel45.Text = StringResources.Get(6864);
                metroLabel37.Text = StringResources.Get(6893);
                metroLabel24.Text = StringResources.Get(6920);
                metroLabel23.Text = StringResources.Get(6949);
                metroLabel22.Text = StringResources.Get(6974);
                metroLabel21.Text = StringResources.Get(6993);
                metroLabel20.Text = StringResources.Get(7018);
                metroLabel19.Text = StringResources.Get(7045);
                metroLabel16.Text = StringResources.Get(7068);
                metroLabel15.Text = StringResources.Get(7093);
                metroLabel14.Text = StringResources.Get(7104);
                metroLabel13.Text = StringResources.Get(7127);
                metroLabel12.Text = StringResources.Get(7160);
                metroLabel11.Text = StringResources.Get(7183);
                metroLabel10.Text = StringResources.Get(7200);
                metroLabel09.Text = StringResources.Get(7207);
                metroLabel17.Text = StringResources.Get(7232);
                metroLabel55.Text = StringResources.Get(7243);
                metroLabel18.Text = StringResources.Get(7272);
                metroLabel08.Text = StringResources.Get(7287);
                metroLabel03.Text = StringResources.Get(7312);
                metroLabel04.Text = StringResources.Get(7331);
                metroLabel05.Text = StringResources.Get(7348);
                metroLabel06.Text = StringResources.Get(7373);
                metroLabel07.Text = StringResources.Get(7394);
                metroLabel36.Text = StringResources.Get(7405);
                metroLabel53.Text = StringResources.Get(7436);
                metroLabel56.Text = StringResources.Get(7461);
                metroLabel35.Text = StringResources.Get(7480);
                metroLabel34.Text = StringResources.Get(7519);
                metroLabel33.Text = StringResources.Get(7526);
                metroLabel31.Text = StringResources.Get(7547);
                metroLabel32.Text = StringResources.Get(7568);
                metroLabel40.Text = StringResources.Get(7591);
                metroLabel38.Text = StringResources.Get(7614);
                metroLabel47.Text = StringResources.Get(6837);
                metroLabel46.Text = StringResources.Get(6814);
                metroLabel45.Text = StringResources.Get(6864);
                metroLabel48.Text = StringResources.Get(4910);
                metroLabel51.Text = StringResources.Get(4937);
                metroLabel49.Text = StringResources.Get(4964);
                metroLabel50.Text = StringResources.Get(4989);

                // Runs the same test as the first branch, against the same two ids. Only the
                // results differ here: 1281 for either match and 1292 otherwise.
                if (filePathTextBox.Text == StringResources.Get(1253))
                {
                    metroTextBox03.Text = StringResources.Get(1281);
                }
                else if (filePathTextBox.Text == StringResources.Get(1258))
                {
                    metroTextBox03.Text = StringResources.Get(1281);
                }
                else
                {
                    metroTextBox03.Text = StringResources.Get(1292);
                }

                infoLabel.Text = StringResources.Get(7637);
                metroLabel41.Text = StringResources.Get(7660);
                helpLink.Text = StringResources.Get(7681);
                // Only this branch sets metroLink02. When the index 0 branch runs later, this link
                // keeps whatever text it last had, which is this mode's text once this branch has
                // run.
                metroLink02.Text = StringResources.Get(7700);
                metroCheckBox31.Text = StringResources.Get(7719);
                metroCheckBox30.Text = StringResources.Get(7742);
                metroCheckBox29.Text = StringResources.Get(7771);
                // metroCheckBox32 gets 5154, the same id it gets in the first branch.
                // metroCheckBox16 below likewise keeps 5513. Their captions therefore do not
                // change with the mode.
                metroCheckBox32.Text = StringResources.Get(5154);
                metroCheckBox33.Text = StringResources.Get(7802);
                metroCheckBox34.Text = StringResources.Get(7843);
                metroCheckBox35.Text = StringResources.Get(7868);
                metroCheckBox28.Text = StringResources.Get(7877);
                metroCheckBox27.Text = StringResources.Get(7914);
                metroCheckBox26.Text = StringResources.Get(7949);
                metroCheckBox25.Text = StringResources.Get(7992);
                metroCheckBox24.Text = StringResources.Get(8021);
                metroCheckBox23.Text = StringResources.Get(8042);
                metroCheckBox22.Text = StringResources.Get(8057);
                metroCheckBox21.Text = StringResources.Get(8080);
                metroCheckBox15.Text = StringResources.Get(8103);
                metroCheckBox16.Text = StringResources.Get(5513);
                metroCheckBox17.Text = StringResources.Get(8126);
                metroCheckBox18.Text = StringResources.Get(8165);
                metroCheckBox19.Text = StringResources.Get(8200);
                metroCheckBox20.Text = StringResources.Get(8217);
                metroCheckBox14.Text = StringResources.Get(8248);
                metroCheckBox13.Text = StringResources.Get(8267);
                metroCheckBox12.Text = StringResources.Get(8292);
                metroCheckBox11.Text = StringResources.Get(8323);
                metroCheckBox10.Text = StringResources.Get(8368);
                metroCheckBox09.Text = StringResources.Get(8387);
                metroCheckBox08.Text = StringResources.Get(8410);
                metroCheckBox01.Text = StringResources.Get(8437);
                metroCheckBox07.Text = StringResources.Get(8454);
                metroCheckBox06.Text = StringResources.Get(8477);
                metroCheckBox05.Text = StringResources.Get(8506);
                metroCheckBox04.Text = StringResources.Get(8537);
                metroCheckBox03.Text = StringResources.Get(8568);
                metroCheckBox02.Text = StringResources.Get(8589);
                // Uses the same category pairing as the first branch, with this mode's ids.
                // infoLabel13 takes the first categoryCombo entry (6223) and infoLabel01 the
                // second (6228), down to infoLabel09, which takes the thirteenth (6301).
                infoLabel13.Text = StringResources.Get(6223);
                infoLabel02.Text = StringResources.Get(6235);
                infoLabel03.Text = StringResources.Get(6242);
                infoLabel01.Text = StringResources.Get(6228);
                infoLabel04.Text = StringResources.Get(6261);
                infoLabel05.Text = StringResources.Get(6268);
                infoLabel07.Text = StringResources.Get(6249);
                infoLabel08.Text = StringResources.Get(6275);
                infoLabel06.Text = StringResources.Get(6256);
                infoLabel09.Text = StringResources.Get(6301);
                infoLabel10.Text = StringResources.Get(6296);
                infoLabel11.Text = StringResources.Get(6289);
                infoLabel12.Text = StringResources.Get(6282);
            }
        }
    }
}
