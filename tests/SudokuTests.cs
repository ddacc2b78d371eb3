/*
 * xUnit tests that drive a Sudoku game through its public methods on a 700 pixel PictureBox. Each
 * puzzle is written as nine row strings to a temporary file and loaded from there. Cells are
 * selected by clicks at computed pixel positions, and the private grid is read by reflection to
 * check the error flags. Message boxes are caught by a timer that records and closes them, so
 * dialogs never block a test. xUnit builds a new class instance for each test, so no game state
 * carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace soutez_101.Tests
{
    public class SudokuTests
    {
        /// <summary>
        /// A complete valid grid, one string per row, with digits in column order.
        /// </summary>
        static readonly string[] Reseni =
        {
            "534678912", "672195348", "198342567", "859761423", "426853791",
            "713924856", "961537284", "287419635", "345286179",
        };

        /// <summary>
        /// Givens that agree with Reseni; a dot marks an empty cell.
        /// </summary>
        static readonly string[] Zadani =
        {
            "53..7....", "6..195...", ".98....6.", "8...6...3", "4..8.3..1",
            "7...2...6", ".6....28.", "...419..5", "....8..79",
        };

        // The solution with its diagonal emptied: every empty cell is a single by row and column.
        static readonly string[] Diagonala = Reseni.Select((r, i) => r.Remove(i, 1).Insert(i, ".")).ToArray();

        readonly Sudoku su = new Sudoku(new PictureBox { Width = 700, Height = 700 });

        /// <summary>
        /// The temporary file exists only while NactiZeSouboru reads it.
        /// </summary>
        void Nacti(params string[] radky)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, radky);
            su.NactiZeSouboru(path);
            File.Delete(path);
        }

        // Clicks the middle of cell [x, y] as drawn on the 700 pixel canvas.
        int Vyber(int x, int y)
        {
            // Cells start at pixel 10 and are 71 pixels apart, and +30 aims at the middle; for
            // example, x = 2 gives 10 + 142 + 30 = 182.
            su.Kliknul(10 + 71 * x + 30, 10 + 71 * y + 30);
            return su.VratOznacenePolicko();
        }

        bool Chybne(int x, int y)
        {
            // The grid is indexed [column, row], the same order Vyber uses.
            var pole = (Policko[,])typeof(Sudoku).GetField("hraciPole", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(su);
            return pole[x, y].chybne;
        }

        // Runs the action and closes every message box it shows, returning their texts (Mono's
        // MessageBoxForm keeps the text in msgbox_text).
        static List<string> Zpravy(Action akce)
        {
            var zpravy = new List<string>();
            // A Windows Forms timer ticks through the message loop that a modal MessageBox runs,
            // so it fires while the box is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing a form while enumerating
                // OpenForms would change the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    zpravy.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            // Disposing in finally stops the timer even when the action throws.
            try { akce(); } finally { timer.Dispose(); }
            return zpravy;
        }

        [Fact]
        public void Start_ShowsTheFormAndPaintsTheGrid()
        {
            using (var form = new Form1())
            using (var bitmap = new Bitmap(form.canvas.Width, form.canvas.Height))
            {
                form.Show();
                Application.DoEvents();
                form.canvas.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // Pixel (2, 2) lies in the gray margin and (20, 20) inside the first cell.
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                Assert.Equal(Color.LightYellow.ToArgb(), bitmap.GetPixel(20, 20).ToArgb());
            }
        }

        [Fact]
        public void Load_LocksGivensAndResetsThePreviousPuzzle()
        {
            Nacti(Zadani);
            Assert.Equal(5, Vyber(0, 0));
            // Cell [2, 0] is empty, which reads as -1.
            Assert.Equal(-1, Vyber(2, 0));
            Vyber(0, 0);
            su.ZmenaHodnoty(9);
            Assert.Equal(5, su.VratOznacenePolicko());

            // The selection at [0, 0] stays in place across the reload, and that cell is empty in
            // Diagonala, so the 5 is accepted.
            Nacti(Diagonala);
            su.ZmenaHodnoty(5);
            Assert.Equal(5, Vyber(0, 0));
        }

        [Fact]
        public void Load_BadFileShowsMessage()
        {
            // The second row has only four characters, so the load is rejected with one message.
            Assert.Equal(new[] { "Nevalidní data" }, Zpravy(() => Nacti("53..7....", "6..1")));
        }

        [Fact]
        public void Click_SelectsCellAndClampsMargins()
        {
            Nacti(Zadani);
            // (150 - 10) / 71 truncates to column 1, whose given is 3.
            su.Kliknul(150, 10);
            Assert.Equal(3, su.VratOznacenePolicko());
            // 699 would fall past the last cell, so it is held at [8, 8], whose given is 9.
            su.Kliknul(699, 699);
            Assert.Equal(9, su.VratOznacenePolicko());
        }

        [Fact]
        public void EnterDigit_FlagsRowAndColumnDuplicatesUntilCorrected()
        {
            Nacti(Zadani);
            Vyber(2, 0);
            // Row 0 already holds 3 at [1, 0], so both cells are flagged.
            su.ZmenaHodnoty(3);
            Assert.True(Chybne(2, 0) && Chybne(1, 0));
            // Column 2 holds 8 at [2, 2]. The flag on [1, 0] clears once its conflict is gone.
            su.ZmenaHodnoty(8);
            Assert.True(Chybne(2, 0) && Chybne(2, 2));
            Assert.False(Chybne(1, 0));
            su.ZmenaHodnoty(4);
            Assert.Equal(4, su.VratOznacenePolicko());
            Assert.False(Chybne(2, 0) || Chybne(2, 2));
        }

        [Fact]
        public void EnterDigit_CompleteGridSaysCorrect()
        {
            // Only cell [0, 0] is empty, so entering 5 completes the grid.
            Nacti(Diagonala.Select((r, i) => i == 0 ? r : Reseni[i]).ToArray());
            Vyber(0, 0);
            Assert.Equal(new[] { "Správně" }, Zpravy(() => su.ZmenaHodnoty(5)));
        }

        [Fact]
        public void ClearCell_EmptiesIt()
        {
            Nacti(Zadani);
            Vyber(2, 0);
            su.ZmenaHodnoty(4);
            su.ZmenaHodnoty(-1);
            Assert.Equal(-1, su.VratOznacenePolicko());
        }

        [Fact]
        public void PencilMarks_AddOnceAndRemove()
        {
            Nacti(Zadani);
            Vyber(2, 0);
            su.PridejOznacenePomocne(4);
            su.PridejOznacenePomocne(1);
            su.PridejOznacenePomocne(4);
            // The repeated 4 is ignored, and marks keep the order they were added in.
            Assert.Equal("4 1", su.VratOznacenePomocna());
            su.OdeberOznacenePomocne(4);
            Assert.Equal("1", su.VratOznacenePomocna());
            Vyber(3, 0);
            Assert.Equal("", su.VratOznacenePomocna());
        }

        [Fact]
        public void Hint_ListsDigitsMissingFromRowAndColumnKeepingOwn()
        {
            Nacti(Zadani);
            Vyber(2, 0);
            // Row 0 holds 3, 5 and 7 and column 2 holds 8, which leaves 1, 2, 4, 6 and 9. The
            // cell's own 4 is not counted against it.
            Assert.Equal("1\n2\n4\n6\n9", su.VratHint());
            su.ZmenaHodnoty(4);
            Assert.Equal("1\n2\n4\n6\n9", su.VratHint());
        }

        [Fact]
        public void UndoRedo_StepsBackAndForwardAndDropsAbandonedMoves()
        {
            Nacti(Diagonala);
            // Undo with no history changes nothing.
            su.Undo();
            Vyber(0, 0);
            su.ZmenaHodnoty(1);
            Assert.Equal(1, su.VratOznacenePolicko());

            Nacti(Diagonala);
            int[] tahy = { 1, 7, 8 };
            for (int i = 0; i < 3; i++)
            {
                Vyber(i, i);
                su.ZmenaHodnoty(tahy[i]);
            }
            for (int i = 2; i >= 0; i--)
            {
                su.Undo();
                Assert.Equal(-1, Vyber(i, i));
            }
            su.Redo();
            Assert.Equal(1, Vyber(0, 0));
            su.Undo();
            // A new move after Undo drops the redo history, so the next Redo brings back 5 instead
            // of 7.
            su.ZmenaHodnoty(5);
            su.Undo();
            su.Undo();
            Assert.Equal(-1, Vyber(0, 0));
            su.Redo();
            Assert.Equal(5, Vyber(0, 0));
        }

        [Fact]
        public void Solve_FillsSinglesAndWritesOutTxt()
        {
            File.Delete("out.txt");
            // With no puzzle loaded there is no solution and no file is written. out.txt is
            // resolved in the working directory.
            Assert.Equal(new[] { "Nemá řešení" }, Zpravy(su.Vyres));
            Assert.False(File.Exists("out.txt"));

            Nacti(Diagonala);
            Assert.Equal(new[] { "Řešení nalezeno a zobrazeno" }, Zpravy(su.Vyres));
            // The 81 digits are written in row order with no line breaks.
            Assert.Equal(string.Concat(Reseni), File.ReadAllText("out.txt"));
            Assert.Equal(7, Vyber(1, 1));
        }

        [Fact]
        public void SolvedPanel_ListsDigitsPlacedNineTimes()
        {
            Nacti(Diagonala.Select((r, i) => i == 0 ? r : Reseni[i]).ToArray());
            // Only cell [0, 0] is empty, so 5 appears just eight times and is left out. Every
            // entry ends with "; ".
            Assert.Equal("1; 2; 3; 4; 6; 7; 8; 9; ", su.VyresenaCisla());
        }
    }
}
