/*
 * Drives the substance editor opened from the main window: editing and validating values, saving
 * or discarding changes at prompts, adding, copying, deleting, importing from a generated input
 * file, and managing metabolites. Editor runs the steps inside the answer for the editor dialog
 * and closes it afterwards. Dialogs the steps open are answered through Do, which returns the
 * texts its own Modal collected. Results are checked after the editor has closed, against the
 * database through Rows, the main window's dataset or a generated file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FGWS.Tests
{
    public class SubstanceTests
    {
        /// <summary>
        /// Opens the substance editor with the main window's `...` button, runs the steps on it and
        /// closes it. Mono does not tick a Modal's timer again while one of its answers runs, so
        /// the steps answer the dialogs they open with a Modal of their own (Do); asserts follow
        /// the editor, as an exception inside an answer would not reach the test.
        /// </summary>
        private static void Editor(MainFrm main, Action<SubstanceFrm> steps)
        {
            // Closing in finally also runs through Do, so a save prompt raised by the close is met
            // by a fresh Modal instead of being left open.
            using (new Modal(f => { try { steps((SubstanceFrm)f); } finally { if (f.Visible) Do(f.Close); } }))
                Ui.Get<Button>(main, "_btSubstance").PerformClick();
        }

        private static List<string> Do(Action action, params Action<Form>[] answers)
        {
            using (Modal m = new Modal(answers))
            {
                action();
                // Texts is read before the Modal is disposed.
                return m.Texts;
            }
        }

        private static void Click(SubstanceFrm frm, string button)
        {
            Ui.Get<ToolStripButton>(frm, button).PerformClick();
        }

        private static void Select(SubstanceFrm frm, int SUBID)
        {
            Ui.Get<ComboBox>(frm, "_cbSubstance").SelectedValue = SUBID;
        }

        private static Action<Form> Code(string code, string name)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "_tbCode").Text = code;
                Ui.Get<TextBox>(f, "_tbSubstanceName").Text = name;
                Ui.Get<Button>(f, "_btOk").PerformClick();
            };
        }

        private static Action<Form> Fraction(string text)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "_tb_Formfrac").Text = text;
                Ui.Get<Button>(f, "_btOk").PerformClick();
            };
        }

        private static string[] Rows(string sql)
        {
            // Each row becomes its values joined with '/', e.g. '75.5/300'.
            return Ui.Query(sql).Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray)).ToArray();
        }

        /// <summary>
        /// Runs Generate for the main window's substance and returns the first input file written.
        /// </summary>
        private static string Generate(MainFrm main)
        {
            return Path.Combine(Ui.Generate(main), "1.prl");
        }

        [Fact]
        public void Substance_button_edits_a_value_and_saves_it()
        {
            Ui.WithMain(main =>
            {
                string title = null;
                List<string> refused = null;
                Editor(main, frm =>
                {
                    Select(frm, 1);
                    Ui.Get<TextBox>(frm, "_tbf_KomEql_").Text = "75.5";
                    title = frm.Text;
                    // a number, then no number: the box's text at save time is not written
                    Ui.Get<TextBox>(frm, "_tbf_MolMas_").Text = "310";
                    // The refused value shows one message, which is collected here.
                    refused = Do(() => Ui.Get<TextBox>(frm, "_tbf_MolMas_").Text = "310x");
                    Click(frm, "_tsbSave");
                });
                // A '*' in the title marks unsaved edits.
                Assert.Equal("Substance*", title);
                Assert.Equal(new[] { "Not a valid float number!" }, refused);
                Assert.Equal(new[] { "75.5/300" }, Rows("SELECT KomEql_, MolMas_ FROM tblSubstance WHERE SUBID = 1"));
                // The saved value also reaches the main window's dataset.
                Assert.Equal(75.5f, main._ds.tblSubstance.FindBySUBID(1).KomEql_);
            });
        }

        [Fact]
        public void No_number_is_refused_and_unsaved_changes_ask_to_be_saved()
        {
            Ui.WithMain(main =>
            {
                List<string> refused = null, moving = null, closing = null;
                bool queued = true;
                Editor(main, frm =>
                {
                    Select(frm, 1);
                    refused = Do(() => Ui.Get<TextBox>(frm, "_tbf_KomEql_").Text = "7x");
                    // The save button stays disabled after the refused value, so no change is
                    // pending.
                    queued = Ui.Get<ToolStripButton>(frm, "_tsbSave").Enabled;
                    Ui.Get<TextBox>(frm, "_tbf_KomEql_").Text = "70";
                    // Moving to substance 3 with 70 unsaved raises the save prompt, and Yes writes
                    // it. Closing with 160 on substance 3 raises the same prompt, and No discards
                    // the edit, leaving its 150.
                    moving = Do(() => Select(frm, 3), Modal.Result(DialogResult.Yes));
                    Ui.Get<TextBox>(frm, "_tbf_KomEql_").Text = "160";
                    closing = Do(frm.Close, Modal.Result(DialogResult.No));
                });
                Assert.Equal(new[] { "Not a valid float number!" }, refused);
                Assert.False(queued);
                Assert.Equal(new[] { "Do you want to save your changes?\n" }, moving);
                Assert.Equal(moving, closing);
                Assert.Equal(new[] { "70", "150" }, Rows("SELECT KomEql_ FROM tblSubstance WHERE SUBID IN (1, 3) ORDER BY SUBID"));
            });
        }

        [Fact]
        public void Add_inserts_a_substance_that_loads_and_writes_out()
        {
            Ui.WithMain(main =>
            {
                string shown = null;
                Editor(main, frm =>
                {
                    Do(() => Click(frm, "_tsbAdd"), Code("NEW", "A new one"));
                    shown = Ui.Get<TextBox>(frm, "_tb_Code").Text + "/" + Ui.Get<TextBox>(frm, "_tb_SubstanceName").Text
                        + "/" + Ui.Get<TextBox>(frm, "_tbf_MolMas_").Text;
                });
                // A new substance starts with MolMas_ 0.
                Assert.Equal("NEW/A new one/0", shown);
                Assert.Equal(new[] { "A new one" }, Rows("SELECT SubstanceName FROM tblSubstance WHERE Code = 'NEW'"));
                // The main window shows the new substance too; it sorts first, where the list's
                // position was before.
                Assert.Contains("0" + new string(' ', 15) + "MolMas_NEW (g.mol-1)", File.ReadAllText(Generate(main)));
            });
        }

        [Fact]
        public void Code_dialog_refuses_an_empty_or_taken_code_and_cancel_adds_nothing()
        {
            Ui.WithMain(main =>
            {
                List<string> said = new List<string>();
                bool stayed = false;
                Editor(main, frm => Do(() => Click(frm, "_tsbAdd"), f =>
                {
                    // A code of only a space counts as empty.
                    Ui.Get<TextBox>(f, "_tbCode").Text = " ";
                    said.AddRange(Do(Ui.Get<Button>(f, "_btOk").PerformClick));
                    // 'par' is refused because of the existing 'PAR', so the taken-code check
                    // ignores case.
                    Ui.Get<TextBox>(f, "_tbCode").Text = "par";
                    said.AddRange(Do(Ui.Get<Button>(f, "_btOk").PerformClick));
                    stayed = f.Visible;
                    Ui.Get<Button>(f, "_btCancel").PerformClick();
                }));
                Assert.Equal(new[] { "Please enter a code.", "Substance with code 'par' is already in database." }, said);
                Assert.True(stayed);
                // Still three substances after Cancel.
                Assert.Equal(new[] { "3" }, Rows("SELECT COUNT(*) FROM tblSubstance"));
            });
        }

        [Fact]
        public void Copy_makes_a_new_substance_with_the_values_and_metabolites()
        {
            Ui.WithMain(main =>
            {
                string shown = null;
                Editor(main, frm =>
                {
                    Select(frm, 1);
                    Do(() => Click(frm, "_tsbCopy"), Code("CPY", "Copy"));
                    shown = Ui.Get<ComboBox>(frm, "_cbSubstance").SelectedValue + "/" + Ui.Get<TextBox>(frm, "_tb_Code").Text
                        + "/" + Ui.Get<TextBox>(frm, "_tbf_KomEql_").Text + "/" + Ui.Get<ListView>(frm, "_lvMet").Items.Count;
                });
                DataTable t = Ui.Query("SELECT * FROM tblSubstance WHERE SUBID = 1 OR Code = 'CPY' ORDER BY SUBID");
                // Every column from the fourth on is equal between the original and the copy.
                Assert.Equal(t.Rows[0].ItemArray.Skip(3), t.Rows[1].ItemArray.Skip(3));
                Assert.Equal(t.Rows[1]["SUBID"] + "/CPY/60/1", shown);
                // Substance 1's row to metabolite 2 with fraction 0.5 is duplicated for the copy.
                Assert.Equal(new[] { "1/2/0.5", t.Rows[1]["SUBID"] + "/2/0.5" }, Rows("SELECT * FROM tblMetabolism ORDER BY ParentID"));
            });
        }

        [Fact]
        public void Delete_removes_the_substance_with_its_metabolism_rows()
        {
            Ui.WithMain(main =>
            {
                string shown = null;
                List<string> asked = null;
                Editor(main, frm =>
                {
                    // Substance 2 is substance 1's metabolite in tblMetabolism.
                    Select(frm, 2);
                    // an unsaved edit is saved first, and the deletion still goes through
                    Ui.Get<TextBox>(frm, "_tbf_MolMas_").Text = "260";
                    // The one prompt is the save question; after Yes, no further prompt is shown
                    // for the deletion itself.
                    asked = Do(() => Click(frm, "_tsbDelete"), Modal.Result(DialogResult.Yes));
                    shown = Ui.Get<ComboBox>(frm, "_cbSubstance").SelectedValue + "/" + Ui.Get<TextBox>(frm, "_tb_Code").Text;
                });
                Assert.Equal(new[] { "Do you want to save your changes?\n" }, asked);
                // Deleting 2 also removes the 1→2 metabolism row, leaving the table empty.
                Assert.Equal(new[] { "1", "3" }, Rows("SELECT SUBID FROM tblSubstance"));
                Assert.Empty(Rows("SELECT * FROM tblMetabolism"));
                // The editor moves on to substance 3, code OTH.
                Assert.Equal("3/OTH", shown);
            });
        }

        [Fact]
        public void Import_brings_back_what_Generate_wrote_and_refuses_a_code_in_the_database()
        {
            Ui.WithMain(main =>
            {
                Ui.Get<ComboBox>(main, "_cbSubstance").SelectedValue = 1;
                string prl = Generate(main);
                // The file dialog's name box takes quoted names; its Open button is the AcceptButton.
                Action<Form> pick = f =>
                {
                    // Comparing the exact type excludes ComboBox subclasses, so only the plain
                    // drop-down name box is filled.
                    f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"" + prl + "\"";
                    ((Button)f.AcceptButton).PerformClick();
                };
                List<string> refused = null, imported = null;
                int afterCancel = 0;
                Editor(main, frm =>
                {
                    // The first import is refused because PAR is already in the database.
                    refused = Do(() => Click(frm, "_tsbImport"), pick);
                    // Closing the file dialog imports nothing, so the count stays at three.
                    Do(() => Click(frm, "_tsbImport"), f => f.Close());
                    afterCancel = main._ds.tblSubstance.Count;
                    // Deleting 1 and then 2 makes room for the file's PAR and its metabolite,
                    // while OTH stays.
                    Select(frm, 1);
                    Click(frm, "_tsbDelete");
                    Select(frm, 2);
                    Click(frm, "_tsbDelete");
                    imported = Do(() => Click(frm, "_tsbImport"), pick);
                });
                Assert.Contains("Substance with code 'PAR' is already in database. The same code can not occur twice.  You may want to replace the code in the prl with the 'Replace' function of your text editor.", refused);
                Assert.Equal(3, afterCancel);
                // The import reports that metabolites came along with the parent.
                Assert.Contains(imported, s => s.StartsWith("The imported *.prl files contained metabolites, too."));
                // PA, the metabolite's code, begins PAR's names in the file and is read as its own
                Assert.Equal(new[] { "OTH/400/35/pH-independent/0/20", "PA/250/50/pH-dependent/10/0", "PAR/300/20/pH-independent/0/0" },
                    Rows("SELECT Code, MolMas_, DT50Ref_, OptCofFre_, KomEqlAcid_, TemRefSor_ FROM tblSubstance ORDER BY Code"));
            }, "UPDATE tblSubstance SET Code = 'PA' WHERE SUBID = 2");
        }

        [Fact]
        public void Metabolites_are_added_edited_and_deleted_until_none_is_left_to_add()
        {
            Ui.WithMain(main =>
            {
                List<string> notNumber = null, noMore = null;
                int listed = 0;
                Editor(main, frm =>
                {
                    Select(frm, 1);
                    ListView lv = Ui.Get<ListView>(frm, "_lvMet");
                    // Adds substance 3 as a metabolite of 1 with 0.25, next to the existing
                    // metabolite 2.
                    Do(() => Click(frm, "_tsb_transAdd"), f => { Ui.Get<ComboBox>(f, "_cb_Metabolite").SelectedValue = 3; Fraction("0.25")(f); });
                    listed = lv.Items.Count;
                    lv.Items[1].Selected = true;
                    // The second entry, metabolite 3, is edited: '0.7x' is refused, then 0.75 is
                    // accepted.
                    Do(() => Click(frm, "_tsbEditApp"), f => { notNumber = Do(() => Fraction("0.7x")(f)); Fraction("0.75")(f); });
                    // With 2 and 3 both attached to parent 1, no substance is left to add.
                    noMore = Do(() => Click(frm, "_tsb_transAdd"));
                    lv.Items[0].Selected = true;
                    // Deleting the first entry, metabolite 2, leaves only 1→3 at 0.75, and no save
                    // click is made before the check.
                    Click(frm, "_tsb_transDelete");
                });
                Assert.Equal(2, listed);
                Assert.Equal(new[] { "Formation fraction is not a number." }, notNumber);
                Assert.Equal(new[] { "Can't add more metabolites to this parent." }, noMore);
                Assert.Equal(new[] { "1/3/0.75" }, Rows("SELECT * FROM tblMetabolism"));
            });
        }
    }
}
