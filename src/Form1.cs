/*
 * A 9×9 sudoku game in which Form1 passes each button, spinner and canvas event to one Sudoku
 * object and copies the strings it returns into labels. Sudoku owns the grid of Policko cells, the
 * selected cell (oznaceneX, oznaceneY) and two parallel move lists for undo and redo, and it
 * paints everything onto the PictureBox it was given. Loading a file fills and locks the given
 * cells and clears the history. Clicks select a cell, and the spinner writes a digit into it. Each
 * write re-checks rows and columns, flags duplicates and announces a full correct board.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace soutez_101
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The single game instance; every handler below calls into it.
        /// </summary>
        Sudoku su;

        public Form1()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the Sudoku constructor reads
            // canvas.Height to size the cells.
            su = new Sudoku(canvas);
        }

        private void nacistBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if(ofd.ShowDialog() == DialogResult.OK)
            {
                // Loading replaces the whole board, so the solved-digits label is recomputed from
                // the new grid.
                su.NactiZeSouboru(ofd.FileName);
                vyresenaLbl.Text = su.VyresenaCisla();
            }
        }

        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            // Skips drawing while the game object is not yet assigned.
            if (su != null)
            {
                su.Vykresli(e.Graphics);
            }
        }

        private void canvas_MouseClick(object sender, MouseEventArgs e)
        {
            su.Kliknul(e.X, e.Y);
            // Shows the newly selected cell's helper numbers; Kliknul itself repaints the canvas.
            pomocnaLbl.Text = su.VratOznacenePomocna();
        }

        private void hodnota_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown raises ValueChanged when its value changes, so the new digit (1..9)
            // goes into whichever cell is selected at that moment; ZmenaHodnoty ignores writes to
            // given cells.
            su.ZmenaHodnoty((int)hodnota.Value);
            vyresenaLbl.Text = su.VyresenaCisla();
        }

        private void smazatBtn_Click(object sender, EventArgs e)
        {
            // -1 is the empty-cell value, so this clears the selected cell through the same
            // undoable path as entering a digit.
            su.ZmenaHodnoty(-1);
        }

        private void pridatPomocneBtn_Click(object sender, EventArgs e)
        {
            // The cell's helper list ignores a number it already holds, so adding the same number
            // twice has no effect.
            su.PridejOznacenePomocne((int)pomocnaNum.Value);
            pomocnaLbl.Text = su.VratOznacenePomocna();
            canvas.Refresh();
        }

        private void odebratPomocneBtn_Click(object sender, EventArgs e)
        {
            su.OdeberOznacenePomocne((int)pomocnaNum.Value);
            pomocnaLbl.Text = su.VratOznacenePomocna();
            canvas.Refresh();
        }

        private void hintBtn_Click(object sender, EventArgs e)
        {
            // The hint lists the digits not already used in the selected cell's row or column, one
            // per line.
            MessageBox.Show(su.VratHint(), "Možná čísla v této buňce:");
        }

        private void undoBtn_Click(object sender, EventArgs e)
        {
            su.Undo();
        }

        private void redoBtn_Click(object sender, EventArgs e)
        {
            su.Redo();
        }

        private void vyresBtn_Click(object sender, EventArgs e)
        {
            su.Vyres();
            vyresenaLbl.Text = su.VyresenaCisla();
        }
    }
    /// <summary>
    /// Holds the board state and its rules: the grid of cells, the selection, undo/redo history,
    /// drawing, checking and a simple solver.
    /// </summary>
    class Sudoku
    {
        PictureBox canvas;
        /// <summary>
        /// Indexed [x, y], column first, in drawing, clicking and file loading alike.
        /// </summary>
        Policko[,] hraciPole;

        /// <summary>
        /// pocet is the board side, velikostPole one cell's pixel width and odsazeni the margin;
        /// oznaceneX/Y is the selected cell, which starts at (0,0).
        /// </summary>
        int pocet = 9, velikostCanvas, velikostPole, odsazeni, oznaceneX, oznaceneY = 0;
        Brush ohraniceni = Brushes.Gray;
        float fontSize = 18;

        /// <summary>
        /// Parallel lists: entry i of tahyUndo holds a cell's value before move i, and entry i of
        /// tahyRedo holds the value after it, so both lists always have the same count.
        /// </summary>
        List<Tah> tahyUndo = new List<Tah>();
        List<Tah> tahyRedo = new List<Tah>();
        /// <summary>
        /// null means no undo is in progress; otherwise it is the position in the move lists
        /// reached by Undo and Redo.
        /// </summary>
        int? undoRedoIndex = null;

        public Sudoku(PictureBox canvas)
        {
            VynulujPole();
            this.canvas = canvas;
            odsazeni = 10;
            velikostCanvas = canvas.Height;
            // With a 700-pixel canvas, (700 - 10) / 9 is 76 by integer division; minus 10 this
            // gives 66-pixel cells, and the drawing stride is 66 + 10/2 = 71 pixels.
            velikostPole = (velikostCanvas - odsazeni) / pocet - odsazeni;
        }

        private void VynulujPole()
        {
            hraciPole = new Policko[pocet, pocet];
            for (int y = 0; y < pocet; y++)
            {
                for (int x = 0; x < pocet; x++)
                {
                    // -1 marks an empty cell throughout; every cell starts editable, with no
                    // helper numbers.
                    hraciPole[x, y] = new Policko(-1, false);
                }
            }
        }

        public void NactiZeSouboru(string path)
        {
            // Clears the board first, so cells a short file never reaches stay empty and editable
            // instead of keeping the previous puzzle.
            VynulujPole();
            tahyUndo.Clear();
            tahyRedo.Clear();
            using (StreamReader sr = new StreamReader(path))
            {
                try
                {
                    for (int y = 0; y < pocet; y++)
                    {
                        // Each of the first nine lines needs at least nine characters: '.' is an
                        // empty cell, and any other character is parsed as a digit and locked.
                        string line = sr.ReadLine();
                        for (int x = 0; x < pocet; x++)
                        {
                            if (line[x] == '.')
                            {
                                hraciPole[x, y].hodnota = -1;
                            }
                            else
                            {
                                hraciPole[x, y].hodnota = int.Parse(line[x].ToString());
                                hraciPole[x, y].nelzeMenit = true;
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    // A short or missing line or a non-digit character stops reading here; cells
                    // read before the failure keep their loaded values.
                    MessageBox.Show("Nevalidní data");
                }
            }
            canvas.Refresh();
        }

        public string VratHint()
        {
            // Starts from all digits 1..9 and strikes out those already in use; List.Remove does
            // nothing for -1 or for a digit that is already gone.
            List<int> hint = new List<int>();
            for (int cislo = 1; cislo <= pocet; cislo++)
            {
                hint.Add(cislo);
            }
            for (int y = 0; y < pocet; y++)
            {
                // The selected cell's own value is skipped, so it still appears as a candidate.
                if (oznaceneY != y)
                {
                    hint.Remove(hraciPole[oznaceneX, y].hodnota);
                }
            }
            for (int x = 0; x < pocet; x++)
            {
                if (oznaceneX != x)
                {
                    hint.Remove(hraciPole[x, oznaceneY].hodnota);
                }
            }
            // Example: if the row holds 3 and 5 and the column holds 5 and 7, the result is 1, 2,
            // 4, 6, 8 and 9 on separate lines.
            return string.Join("\n", hint.ToArray());
        }

        /// <summary>
        /// Applies the same candidate rule as VratHint to any cell (x, y) and returns the
        /// candidates as a list for the solver.
        /// </summary>
        private List<int> VratHintList(int x, int y)
        {
            List<int> hint = new List<int>();
            for (int cislo = 1; cislo <= pocet; cislo++)
            {
                hint.Add(cislo);
            }
            for (int i = 0; i < pocet; i++)
            {
                if (y != i)
                {
                    hint.Remove(hraciPole[x, i].hodnota);
                }
            }
            for (int i = 0; i < pocet; i++)
            {
                if (x != i)
                {
                    hint.Remove(hraciPole[i, y].hodnota);
                }
            }
            return hint;
        }

        public void Vykresli(Graphics g)
        {
            // Paints the whole canvas gray; the gaps left between the cell squares show through as
            // grid lines.
            g.FillRectangle(ohraniceni, 0, 0, canvas.Height, canvas.Height);

            for (int x = 0; x < pocet; x++)
            {
                for (int y = 0; y < pocet; y++)
                {
                    Brush br = Brushes.White;

                    if (x == oznaceneX && y == oznaceneY)
                    {
                        br = Brushes.LightYellow;
                    }

                    // Cell origin: with the 71-pixel stride, column 2 starts at 71 * 2 + 10 = 152.
                    int X = (velikostPole + odsazeni/2) * x + odsazeni;
                    int Y = (velikostPole + odsazeni/2) * y + odsazeni;

                    //Vykresleni pole v oznaceni
                    g.FillRectangle(br, X, Y, velikostPole, velikostPole);

                    //Vykresleni cisla na poli
                    br = hraciPole[x, y].nelzeMenit ? Brushes.Black : Brushes.Blue;
                    // The duplicate flag set by VyplnenoSpravne overrides the black used for given
                    // digits and the blue used for entered ones.
                    if (hraciPole[x, y].chybne) br = Brushes.Red;
                    fontSize = 18;
                    // Offsets by half the font size to roughly center the digit in the square.
                    using (Font font = new Font(FontFamily.GenericSansSerif, fontSize))
                        g.DrawString(VratPolicko(x, y), font, br, X + velikostPole / 2 - fontSize / 2f, Y + velikostPole / 2 - fontSize / 2f);

                    //Vykresleni pomocnych cisel v poli
                    fontSize = 6;
                    br = Brushes.Red;
                    // Helper numbers are drawn small and space-separated along the top left of the
                    // cell.
                    using (Font font = new Font(FontFamily.GenericSansSerif, fontSize))
                        g.DrawString(hraciPole[x, y].PomocnaJakoString(), font, br, X, Y + fontSize/2);
                }
            }

            //Vykresleni oddelovacu
            for (int x = 0; x < pocet; x += 3)
            {
                // Draws one thick outline per 3×3 block, starting every third cell; each is 3 * 66
                // + 10 = 208 pixels wide.
                for (int y = 0; y < pocet; y += 3)
                {
                    using (Pen pen = new Pen(Color.Black, 3))
                        g.DrawRectangle(pen, (velikostPole + odsazeni / 2) * x + odsazeni, (velikostPole + odsazeni / 2) * y + odsazeni, 3 * velikostPole + odsazeni, 3 * velikostPole + odsazeni);
                }
            }
        }

        private string VratPolicko(int x, int y)
        {
            // Empty cells draw no text.
            return hraciPole[x, y].hodnota == -1 ? "" : hraciPole[x, y].hodnota.ToString();
        }

        public int VratOznacenePolicko()
        {
            return hraciPole[oznaceneX, oznaceneY].hodnota;
        }

        public void Kliknul(int mouseX, int mouseY)
        {
            // Reverses the drawing formula and clamps the result to 0..8, so clicks in the margins
            // select the nearest edge cell; for example, x = 150 gives (150 - 10) / 71 = 1.
            oznaceneX = Math.Min(Math.Max((mouseX - odsazeni) / (velikostPole + odsazeni / 2), 0), pocet - 1);
            oznaceneY = Math.Min(Math.Max((mouseY - odsazeni) / (velikostPole + odsazeni / 2), 0), pocet - 1);
            canvas.Refresh();
        }

        public void ZmenaHodnoty(int hodnota)
        {
            // Given cells cannot be changed, but the board is still checked below.
            if(!hraciPole[oznaceneX, oznaceneY].nelzeMenit)
            {
                // A new move made while undoing removes the undone entries, from undoRedoIndex on,
                // of both lists and resets the index to null. An Undo with no history left -1.
                if(undoRedoIndex != null)
                {
                    for(int i = tahyUndo.Count - 1; i >= Math.Max(undoRedoIndex.Value, 0); i--)
                    {
                        tahyUndo.RemoveAt(i);
                        tahyRedo.RemoveAt(i);
                    }
                    undoRedoIndex = null;
                }

               
                // Records the old value for Undo, then the new value for Redo, at the same index.
                tahyUndo.Add(new Tah(oznaceneX, oznaceneY, hraciPole[oznaceneX, oznaceneY].hodnota));

                hraciPole[oznaceneX, oznaceneY].hodnota = hodnota;

                tahyRedo.Add(new Tah(oznaceneX, oznaceneY, hraciPole[oznaceneX, oznaceneY].hodnota));
                canvas.Refresh();
            }
            // Runs after every entry and also refreshes the duplicate flags shown in red.
            if (VyplnenoSpravne())
            {
                MessageBox.Show("Správně", "Vyřešil jste správně sudoku");
            }
        }

        public string VratOznacenePomocna()
        {
            return hraciPole[oznaceneX, oznaceneY].PomocnaJakoString();
        }

        /// <summary>
        /// These change only the selected cell's helper list; the caller refreshes the label and
        /// repaints.
        /// </summary>
        public void PridejOznacenePomocne(int cislo)
        {
            hraciPole[oznaceneX, oznaceneY].PridejPomocne(cislo);
        }

        public void OdeberOznacenePomocne(int cislo)
        {
            hraciPole[oznaceneX, oznaceneY].OdeberPomocne(cislo);
        }

        public bool VyplnenoSpravne()
        {
            // Returns false if any cell is empty or any row or column repeats a value; 3×3 blocks
            // are not checked.
            bool spravne = true;
            int index = 0;
            List<int> seznam = new List<int>();

            for (int y = 0; y < pocet; y++)
            {
                for (int x = 0; x < pocet; x++)
                {
                    if (hraciPole[x, y].hodnota == -1)
                        spravne = false;
                    // seznam gets one value per column in order, so the position IndexOf finds is
                    // also the x of the earlier equal cell, and both cells are flagged. Empty
                    // cells (-1) match each other too and get flagged, but they draw no digit.
                    if ((index = seznam.IndexOf(hraciPole[x, y].hodnota)) != -1)
                    {
                        hraciPole[index, y].chybne = true;
                        hraciPole[x, y].chybne = true;
                        spravne = false;
                    }
                    else
                    {
                        // Flags are cleared only here, so each check starts from the row results,
                        // and the column pass below can only add flags.
                        hraciPole[x, y].chybne = false; //vynulovani anotace chybne v pripade opravy
                    }
                    seznam.Add(hraciPole[x, y].hodnota);
                }
                seznam.Clear();
            }
            // The column pass works the same way, with the list position equal to the earlier y;
            // it only sets flags, so it must run after the row pass that clears them.
            for(int x = 0; x < pocet; x++)
            {
                for(int y = 0; y < pocet; y++)
                {
                    if((index = seznam.IndexOf(hraciPole[x, y].hodnota)) != -1)
                    {
                        hraciPole[x, index].chybne = true;
                        hraciPole[x, y].chybne = true;
                        spravne = false;
                    }
                    seznam.Add(hraciPole[x, y].hodnota);
                }
                seznam.Clear();
            }

            canvas.Refresh();
            return spravne;
        }

        public string VyresenaCisla()
        {
            string output = "";
            Dictionary<int, int> vyreseno = new Dictionary<int, int>();
            for(int i = 1; i <= pocet; i++)
            {
                vyreseno.Add(i, 0);
            }
            for(int y = 0; y < pocet; y++)
            {
                for(int x = 0; x < pocet; x++)
                {
                    if(hraciPole[x, y].hodnota != -1) vyreseno[hraciPole[x, y].hodnota]++;
                }
            }
            for(int i = 1; i <= pocet; i++)
            {
                // A digit is listed once it appears nine or more times; for example, a board with
                // 1 and 4 each placed nine times gives "1; 4; ".
                if (vyreseno[i] >= pocet) output += i + "; ";
            }
            return output;
        }

        public void Undo()
        {
            // The first Undo goes to the newest move, and each later one steps back one move. It
            // stops at move 0, where a repeated Undo writes the same earlier value again.
            if(undoRedoIndex == null)
            {
                undoRedoIndex = tahyUndo.Count - 1;
                if (undoRedoIndex.Value < 0) return;
            }
            else if(undoRedoIndex.Value > 0)
            {
                undoRedoIndex--;
            }
            try
            {
                // Writes back the value that cell had before the move at undoRedoIndex.
                var tah = tahyUndo[undoRedoIndex.Value];

                hraciPole[tah.oznaceneX, tah.oznaceneY].hodnota = tah.puvodniHodnota;

                VyplnenoSpravne();
                canvas.Refresh();
            }
            catch(Exception)
            {
            }
        }

        public void Redo()
        {
            // Redo only works after at least one Undo.
            if (undoRedoIndex == null)
            {
                return;
            }
            else if(undoRedoIndex.Value < tahyRedo.Count)
            {
                undoRedoIndex++;
            }
            if (undoRedoIndex.Value >= tahyRedo.Count + 1) return;
            try
            {
                // Example: after three moves and one Undo, the index is 2; Redo raises it to 3 and
                // writes tahyRedo[2], the value after the third move. A further Redo keeps the
                // index at the list count and rewrites the same entry.
                var tah = tahyRedo[undoRedoIndex.Value - 1];

                hraciPole[tah.oznaceneX, tah.oznaceneY].hodnota = tah.puvodniHodnota;

                VyplnenoSpravne();
                canvas.Refresh();
            }
            catch (Exception)
            {
            }
        }

        public void Vyres()
        {
            // Fills cells by row and column elimination before checking; these fills are not
            // recorded in the undo lists.
            PosledniCislo();

            canvas.Refresh();

            if (VyplnenoSpravne())
            {
                // Only a board that passes the check is written out.
                VypsatVsechnaReseni();
                MessageBox.Show("Řešení nalezeno a zobrazeno");
            }
            else
            {
                MessageBox.Show("Nemá řešení");
            }
        }

        private void VypsatVsechnaReseni()
        {
            // Deleting first and then opening in append mode leaves out.txt, in the working
            // directory, holding just this board: 81 digits on one line, row by row.
            File.Delete("out.txt");
            using (StreamWriter sw = new StreamWriter("out.txt", true))
            {
                for (int y = 0; y < pocet; y++)
                {
                    for (int x = 0; x < pocet; x++)
                    {
                        sw.Write(hraciPole[x, y].hodnota);
                    }
                }
            }
        }

        private void PosledniCislo()
        {
            // Repeats full sweeps until one sweep places nothing, because each placed digit can
            // leave a neighbour with a single candidate.
            bool prihozeniHodnoty = false;
            do
            {
                prihozeniHodnoty = false;
                for (int x = 0; x < pocet; x++)
                {
                    for (int y = 0; y < pocet; y++)
                    {
                        if (!hraciPole[x, y].nelzeMenit && hraciPole[x, y].hodnota == -1)
                        {
                            var list = VratHintList(x, y);
                            // A cell is filled only when exactly one digit remains; candidates
                            // come from the live board, so digits placed earlier in the same sweep
                            // count.
                            if (list.Count == 1)
                            {
                                hraciPole[x, y].hodnota = list[0];
                                prihozeniHodnoty = true;
                            }
                        }
                    }
                }
            }
            while (prihozeniHodnoty);
        }
    }

    class Policko
    {
        /// <summary>
        /// Set for digits loaded from a file; ZmenaHodnoty leaves such cells unchanged.
        /// </summary>
        public bool nelzeMenit;
        public int hodnota;
        /// <summary>
        /// Set and cleared by VyplnenoSpravne; drawing shows a flagged cell's digit in red.
        /// </summary>
        public bool chybne = false;
        /// <summary>
        /// Helper numbers, kept in the order they were added, without repeats.
        /// </summary>
        public List<int> pomocna = new List<int>();

        public Policko(int hodnota, bool predvyplnene)
        {
            this.hodnota = hodnota;
            nelzeMenit = predvyplnene;
        }

        public void PridejPomocne(int cislo)
        {
            if (!pomocna.Contains(cislo)) pomocna.Add(cislo);
        }

        public void OdeberPomocne(int cislo)
        {
            pomocna.Remove(cislo);
        }

        public string PomocnaJakoString()
        {
            return string.Join(" ", pomocna.ToArray());
        }
    }

    /// <summary>
    /// A cell position with one value: puvodniHodnota holds the value before the move in tahyUndo
    /// entries and the value after it in tahyRedo entries.
    /// </summary>
    class Tah
    {
        public int oznaceneX;
        public int oznaceneY;
        public int puvodniHodnota;

        public Tah(int x, int y, int hod)
        {
            oznaceneX = x;
            oznaceneY = y;
            puvodniHodnota = hod;
        }
    }

}
