/*
 * Describes a table header as rows of cells with widths, spans and text, and computes its layout
 * in the same integer units as those widths and heights. Row tops and cell heights are sums of row
 * heights, total height adds up all rows, and total width is that of the widest row. The lists are
 * not created here, so they must be assigned before any calculation.
 */
using System.Collections.Generic;
using System;

namespace PATConfigurator2
{
    class TabelaNaglowek
    {
        /// <summary>
        /// One header row; its height defaults to 10.
        /// </summary>
        public class Wiersz
        {
            public class Kolumna
            {
                public int width;
                public int hspan;
                public int vspan;
                public bool pionowo;
                public string symbol = "";
                public string opis = "";
                public string name = "";
                public string db_value = "";
                public float fontSize = 12f;
            }

            public List<Kolumna> kolumny;

            /// <summary>
            /// Sum of the cell widths; this throws if kolumny has not been assigned.
            /// </summary>
            public int Szerokosc_wiersza
            {
                get
                {
                    int wynik = 0;
                    foreach (Kolumna k in kolumny)
                    {
                        wynik += k.width;
                    }
                    return wynik;
                }
            }
            public int Wysokosc_wiersza = 10;
        }

        public List<Wiersz> wiersze;
        public List<int> szerokosci_kolumn;

        /// <summary>
        /// Sums the heights of the rows above, so heights 10, 15, 20 give 25 for row 2. An index at
        /// or past Count returns 0.
        /// </summary>
        public int DajPozycjeTop(int numerwiersza)
        {
            int top = 0;
            
            if (numerwiersza < wiersze.Count)
            {
                for (int i = 0; i < numerwiersza; i++)
                {
                    top += wiersze[i].Wysokosc_wiersza;
                }
            }
            return top;                 
        }
        /// <summary>
        /// Height of a cell that starts at numer_wiersza and spans hspan rows, clipped at the last
        /// row. With heights 10, 15, 20, hspan 2 from row 0 gives 25, and hspan 5 from row 1 gives
        /// 35. An hspan of 0 or less gives 0.
        /// </summary>
        public int DajWysokoscKolumny(int hspan, int numer_wiersza)
        {
            int wynik = 0;
                    

            if (hspan <= 0)
            {
                return 0;
            }
            // A single-row span, or a start in the last row, is just that row's height. A start
            // index at or past Count throws from the list indexer.
            if (hspan == 1 ||  numer_wiersza > wiersze.Count-2)
            {
                return wiersze[numer_wiersza].Wysokosc_wiersza;
            }
            int last_number = 0;
            if (numer_wiersza + hspan <= wiersze.Count)
            {
                last_number = numer_wiersza + hspan;
            }
            else
            {
                last_number = wiersze.Count;
            }
            for (int i = numer_wiersza; i < last_number; i++)
            {
                wynik += wiersze[i].Wysokosc_wiersza;
            }
            return wynik; 
        
        }
        public int Wysokosc
        {
            get
            {
                int wynik = 0;
                foreach (Wiersz w in wiersze)
                {
                    wynik += w.Wysokosc_wiersza;
                }

                return wynik;
            }
        }
        /// <summary>
        /// Width of the widest row, or 0 when there are no rows.
        /// </summary>
        public int Szerokosc
        {
            get
            {
                int wynik = 0;
                foreach (Wiersz w in wiersze)
                {
                    int sw = w.Szerokosc_wiersza;
                    if (sw > wynik)
                    {
                        wynik = sw;
                    }
                }


                return wynik;
            }
        }
    }
}
