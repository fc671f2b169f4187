/*
 * Generates and draws fourteen key cards, each holding ten 24-bit parts with an odd number of set
 * bits, either from a cryptographic random source or by counting upward from a 240-bit start
 * value. bt_KeyGenerator_Click fills every card with random parts and a five-letter group, then
 * seeds the counter bytes nUD10/nUD20 from card 1. bt_next_Click steps that counter until all ten
 * parts pass KeyParity and writes the result into card 1 only. Both paths leave their bits in
 * s_bit, which Paint_Key reads for the card chosen by i_viewKey and draws straight onto the
 * picture boxes through CreateGraphics. Every repaint path calls clear first so the previous marks
 * disappear, while buttonZufall and the rufer flag lock the controls during counter runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace T_310_Schlüssel
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Bit pattern per card. The first index is the card, 0 to 13 (i_viewKey - 1), and the
        /// second is part*24 + bit, so part 3 bit 5 sits at 77. bt_KeyGenerator_Click fills every
        /// card least significant bit first, and bt_next_Click refills card 0 only.
        /// </summary>
        private bool[,] s_bit = new bool[14, 10 * 24];
        /// <summary>
        /// Low half of the 240-bit counter used in sequential mode. Entries 1 to 15 are bytes with
        /// entry 1 least significant, and each three bytes form one 24-bit part (1-3 part 0, 4-6
        /// part 1, and so on). Entry 0 is not part of the counter. The start value gives part 0 the
        /// value 0 and parts 1 to 4 the value 1.
        /// </summary>
        private byte[] nUD10 = new byte[16] { 0, 0, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0 };
        /// <summary>
        /// High half of the counter, carried into from nUD10[15]; it holds parts 5 to 9, each
        /// starting at 1. bt_init1_Click_1 restores exactly these two start values.
        /// </summary>
        private byte[] nUD20 = new byte[16] { 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0 };
        /// <summary>
        /// Every Next() call in this form goes through CryptoZufall; callers keep only the low byte
        /// or the low five bits of the result.
        /// </summary>
        Random rand_myZufall = new CryptoZufall();
        /// <summary>
        /// True while the Start button means Start; bt_Start_Click flips it on each press.
        /// </summary>
        private bool bo_buttonStart = true;
        /// <summary>
        /// Five-letter group per card, built by appending letters in bt_KeyGenerator_Click; clear
        /// resets each entry to an empty string.
        /// </summary>
        private string[] s_kenngruppe = new string[14];
        /// <summary>
        /// One-based number of the card on show, kept within 1 to 14 by the navigation handlers;
        /// Paint_Key reads row i_viewKey - 1 of s_bit.
        /// </summary>
        private int i_viewKey = 1;
        /// <summary>
        /// Set by the +100 and +1000 handlers so that bt_next_Click neither repaints nor re-enables
        /// buttons after each single step.
        /// </summary>
        private bool rufer = false;

        /// <summary>
        /// Set to 1 by bt_Start_Click and used as the loop variable in Paint_Key, which leaves it
        /// at 14.
        /// </summary>
        private int i_counter;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zufallsgenerator auf Basis eines kryptografischen Generators.
        /// </summary>
        private class CryptoZufall : Random
        {
            /// <summary>
            /// One provider per instance, shared by every Next() call.
            /// </summary>
            private readonly RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

            public override int Next()
            {
                // Four random bytes are read as an Int32 and the sign bit is masked off, so the
                // result lies in 0 to int.MaxValue as Random.Next() requires. For example, four
                // 0xFF bytes give -1, which the mask turns into int.MaxValue.
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                return BitConverter.ToInt32(bytes, 0) & int.MaxValue;
            }
        }

        /// <summary>
        /// überprüft den Key auf Parität.
        /// </summary>
        /// <param name="i_TeilKey">Teilkey</param>
        private bool KeyParity(uint i_TeilKey)
        {
            // The mask walks bits 0 to 23 only, so higher bits of the argument are never looked
            // at.
            int i_bitweiserAnd = 1;
            // Flipped once for each set bit, so it ends true exactly when the low 24 bits hold an
            // odd number of ones: 0x000007 (three ones) gives true, 0x000003 gives false and 0
            // gives false.
            bool parityOk = false;
            for (byte j = 0; j < 24; j++)
            {
                if ((i_TeilKey & i_bitweiserAnd) > 0)
                {
                    if (parityOk == true)
                    {
                        parityOk = false;
                    }
                    else
                    {
                        parityOk = true;
                    }
                }
                i_bitweiserAnd <<= 1;
            }
            return parityOk;
        }
        /// <summary>
        /// Fills all 14 cards with random keys. For each card it draws ten 24-bit parts, redrawing
        /// a part until KeyParity accepts it (about two tries per part on average). It then unpacks
        /// the parts into s_bit, appends five random letters to each card's group and copies card
        /// 1's bytes into the sequential counter. Called from bt_Start_Click and bt_init_Click.
        /// </summary>
        private void bt_KeyGenerator_Click(object sender, EventArgs e)
        {
            // Bytes 1 to 15 of each row hold parts 0 to 4, three bytes per part; entry 0 stays 0.
            byte[,] u8_random = new byte[14, 16];
            // Same layout for parts 5 to 9.
            byte[,] u8_random2 = new byte[14, 16];
            uint[,] u32_TeilKey = new uint[14, 10];
            byte i, j;
            i_viewKey = 1;
            // i_viewKey doubles as the card counter here: values 1 to 14 map to row i = 0 to 13.
            while (i_viewKey < 15)
            {
                i = (byte)(i_viewKey - 1);
                do
                {
                    for (j = 1; j < 4; j++)
                    {
                        // Only the low byte of each draw is kept.
                        u8_random[i, j] = (byte)rand_myZufall.Next();
                    }
                    // Bytes are combined with the highest index as the most significant byte. For
                    // example, bytes 1 = 0x01, 2 = 0x02 and 3 = 0x03 give 0x030201, which has four
                    // ones and is drawn again.
                    u32_TeilKey[i, 0] = u8_random[i, 3];
                    u32_TeilKey[i, 0] <<= 8;
                    u32_TeilKey[i, 0] += u8_random[i, 2];
                    u32_TeilKey[i, 0] <<= 8;
                    u32_TeilKey[i, 0] += u8_random[i, 1];
                } while (KeyParity(u32_TeilKey[i, 0]) == false);

                do
                {
                    for (j = 4; j < 7; j++)
                    {
                        u8_random[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 1] = u8_random[i, 6];
                    u32_TeilKey[i, 1] <<= 8;
                    u32_TeilKey[i, 1] += u8_random[i, 5];
                    u32_TeilKey[i, 1] <<= 8;
                    u32_TeilKey[i, 1] += u8_random[i, 4];
                } while (KeyParity(u32_TeilKey[i, 1]) == false);

                do
                {
                    for (j = 7; j < 10; j++)
                    {
                        u8_random[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 2] = u8_random[i, 9];
                    u32_TeilKey[i, 2] <<= 8;
                    u32_TeilKey[i, 2] += u8_random[i, 8];
                    u32_TeilKey[i, 2] <<= 8;
                    u32_TeilKey[i, 2] += u8_random[i, 7];
                } while (KeyParity(u32_TeilKey[i, 2]) == false);

                do
                {
                    for (j = 10; j < 13; j++)
                    {
                        u8_random[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 3] = u8_random[i, 12];
                    u32_TeilKey[i, 3] <<= 8;
                    u32_TeilKey[i, 3] += u8_random[i, 11];
                    u32_TeilKey[i, 3] <<= 8;
                    u32_TeilKey[i, 3] += u8_random[i, 10];
                } while (KeyParity(u32_TeilKey[i, 3]) == false);

                do
                {
                    for (j = 13; j < 16; j++)
                    {
                        u8_random[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 4] = u8_random[i, 15];
                    u32_TeilKey[i, 4] <<= 8;
                    u32_TeilKey[i, 4] += u8_random[i, 14];
                    u32_TeilKey[i, 4] <<= 8;
                    u32_TeilKey[i, 4] += u8_random[i, 13];
                } while (KeyParity(u32_TeilKey[i, 4]) == false);


                // The second five parts come from u8_random2, in the same three-byte layout as
                // parts 0 to 4.
                do
                {
                    for (j = 1; j < 4; j++)
                    {
                        u8_random2[i, j] = (byte)rand_myZufall.Next();
                    }
                    u32_TeilKey[i, 5] = u8_random2[i, 3];
                    u32_TeilKey[i, 5] <<= 8;
                    u32_TeilKey[i, 5] += u8_random2[i, 2];
                    u32_TeilKey[i, 5] <<= 8;
                    u32_TeilKey[i, 5] += u8_random2[i, 1];
                } while (KeyParity(u32_TeilKey[i, 5]) == false);

                do
                {
                    for (j = 4; j < 7; j++)
                    {
                        u8_random2[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 6] = u8_random2[i, 6];
                    u32_TeilKey[i, 6] <<= 8;
                    u32_TeilKey[i, 6] += u8_random2[i, 5];
                    u32_TeilKey[i, 6] <<= 8;
                    u32_TeilKey[i, 6] += u8_random2[i, 4];
                } while (KeyParity(u32_TeilKey[i, 6]) == false);

                do
                {
                    for (j = 7; j < 10; j++)
                    {
                        u8_random2[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 7] = u8_random2[i, 9];
                    u32_TeilKey[i, 7] <<= 8;
                    u32_TeilKey[i, 7] += u8_random2[i, 8];
                    u32_TeilKey[i, 7] <<= 8;
                    u32_TeilKey[i, 7] += u8_random2[i, 7];
                } while (KeyParity(u32_TeilKey[i, 7]) == false);

                do
                {
                    for (j = 10; j < 13; j++)
                    {
                        u8_random2[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 8] = u8_random2[i, 12];
                    u32_TeilKey[i, 8] <<= 8;
                    u32_TeilKey[i, 8] += u8_random2[i, 11];
                    u32_TeilKey[i, 8] <<= 8;
                    u32_TeilKey[i, 8] += u8_random2[i, 10];
                } while (KeyParity(u32_TeilKey[i, 8]) == false);

                do
                {
                    for (j = 13; j < 16; j++)
                    {
                        u8_random2[i, j] = (byte)rand_myZufall.Next();
                    }

                    u32_TeilKey[i, 9] = u8_random2[i, 15];
                    u32_TeilKey[i, 9] <<= 8;
                    u32_TeilKey[i, 9] += u8_random2[i, 14];
                    u32_TeilKey[i, 9] <<= 8;
                    u32_TeilKey[i, 9] += u8_random2[i, 13];
                } while (KeyParity(u32_TeilKey[i, 9]) == false);
                // Advances to the next card; the loop ends after card 14.
                i_viewKey++;
            }


            // Unpacks each part least significant bit first: bit k of part j lands at index 24*j +
            // k, so part 1 bit 0 is s_bit[i, 24].
            for (i = 0; i < 14; i++)
            {
                for (j = 0; j < 10; j++)
                {
                    uint i_bitweiserAnd = 1;
                    for (byte k = 0; k < 24; k++)
                    {
                        if ((i_bitweiserAnd & u32_TeilKey[i, j]) == 0)
                        {
                            s_bit[i, k + (24 * j)] = false;
                        }
                        else
                        {
                            s_bit[i, k + (24 * j)] = true;
                        }
                        i_bitweiserAnd <<= 1;
                    }
                }
            }


            // Draws five letters per card. x = Next() & 31 is in 0 to 31 and values above 24 are
            // rejected, so each letter is one of 'a' (97) to 'y' with equal chance.
            for (byte k = 0; k < 14; k++)
            {
                for (byte m = 0; m < 5; m++)
                {
                    byte x = 0;
                    do
                    {
                        x = (byte)(rand_myZufall.Next() & 31);
                    } while (x > 24);
                    // Appends to the existing string, so the entries have to be emptied by clear
                    // beforehand or the group grows past five letters.
                    s_kenngruppe[k] += ((char)(x + 97)).ToString();
                }
            }

            // Seeds the sequential counter with card 1's bytes. Every part of card 1 passed the
            // parity test, so the seed is itself a valid key, and a later bt_next_Click moves on
            // to the next valid key after it. Entry 0 of both counters is left as it was.
            for (j = 1; j < 16; j++)
            {
                nUD10[j] = u8_random[0, j];
                nUD20[j] = u8_random2[0, j];
            }
            // The loop left i_viewKey at 15, one past the last card, so it is put back on card 1.
            i_viewKey = 1;
        }

        /// <summary>
        /// Clicking the cover image swaps it for the blank card. In random mode only Start is
        /// enabled; otherwise the sequential controls are turned on directly.
        /// </summary>
        private void t310heft_Click(object sender, EventArgs e)
        {
            t310heft.Visible = false;
            t310heft.Enabled = false;

            t310key.Enabled = true;
            t310key.Visible = true;

            if (rB_zufall.Checked == true)
            {
                bt_Start.Enabled = true;
            }
            else
            {
                buttonZufall(sender, e, true);
            }
        }

        /// <summary>
        /// Schaltet Buttons für den Zufallsschlüssel aus, bzw wieder an.
        /// </summary>
        /// <param name="enabled">true equals Buttons Enabled </param>
        private void buttonZufall(object sender, EventArgs e, bool enabled)
        {
            // Callers pass false before stepping the counter and true afterwards, so the
            // sequential buttons and both mode switches are disabled while steps run. The
            // navigation buttons and Start are handled by the callers themselves.
            bt_next.Enabled = enabled;
            bt_next_tausend.Enabled = enabled;
            bt_next100.Enabled = enabled;
            bt_init.Enabled = enabled;
            bt_init1.Enabled = enabled;
            rB_fortlaufend.Enabled = enabled;
            rB_zufall.Enabled = enabled;
            bt_plus10.Enabled = enabled;
        }
        /// <summary>
        /// Toggles between generating a fresh set of cards and wiping the display, with
        /// bo_buttonStart recording which of the two the next press does.
        /// </summary>
        private void bt_Start_Click(object sender, EventArgs e)
        {
            if (bo_buttonStart == true)
            {
                i_counter = 1;
                bo_buttonStart = false;
                // With false, clear refreshes the group box, erasing earlier groups. It also
                // empties s_kenngruppe before bt_KeyGenerator_Click appends the new letters.
                clear(sender, e, bo_buttonStart);
                bt_KeyGenerator_Click(sender, e);

                i_viewKey = 1;
                Paint_Key(sender, e);

                bt_Start.Text = "Neu/Löschen";
                bt_first.Enabled = true;
                bt_last.Enabled = true;
                bt_minus1.Enabled = true;
                bt_plus1.Enabled = true;
            }
            else
            {
                // Start stays enabled in random mode so the next press generates again.
                if (rB_zufall.Checked == true)
                {
                    bt_Start.Enabled = true;
                }
                bo_buttonStart = true;
                clear(sender, e, false);
                bt_Start.Text = "Start";
                bt_first.Enabled = false;
                bt_last.Enabled = false;
                bt_minus1.Enabled = false;
                bt_plus1.Enabled = false;

                i_viewKey = 1;
                // Paint_Key is not called here, so after clear both boxes show only their
                // background.
                l_KartenNummer.Text = "01";

            }
        }

        /// <summary>
        /// Erases what Paint_Key drew: Refresh makes t310key repaint from its images, which removes
        /// marks drawn through CreateGraphics. The group box is refreshed only when updateClear is
        /// false. With true, Update paints just regions already invalid, so groups drawn earlier
        /// stay visible even though s_kenngruppe is emptied here; navigation relies on this while
        /// Paint_Key draws the now empty strings.
        /// </summary>
        private void clear(object sender, EventArgs e, bool updateClear)
        {
            t310key.Refresh();

            for (byte j = 0; j < 14; j++)
            {
                s_kenngruppe[j] = "";
            }
            if (updateClear == true)
            {
                pB_Kenngruppe.Update();
            }
            else
            {
                pB_Kenngruppe.Refresh();
            }
        }

        /// <summary>
        /// Draws card i_viewKey - 1 over t310key's image and the fourteen groups on pB_Kenngruppe
        /// through CreateGraphics, so nothing drawn here survives a repaint of those controls. Each
        /// marking is an 8 by 17 black block at a fixed pixel position, and i_viewKey must be 1 to
        /// 14.
        /// </summary>
        private void Paint_Key(object Sender, EventArgs e)
        {
            SolidBrush sB = new SolidBrush(Color.Black);
            Graphics g = t310key.CreateGraphics();
            Font f = new Font("Sylfaen", 16);
            SolidBrush sB_Font = new SolidBrush(Color.Black);
            int x = 672,y = 81;
            byte i = 0;

            // Fixed marks drawn on every card regardless of the key.
            g.FillRectangle(sB, new Rectangle(696, 148, 8, 17));
            g.FillRectangle(sB, new Rectangle(708, 182, 8, 17));
            g.FillRectangle(sB, new Rectangle(708, 318, 8, 17));
            g.FillRectangle(sB, new Rectangle(696, 353, 8, 17));
            g.FillRectangle(sB, new Rectangle(62, 251, 8, 17));
            g.FillRectangle(sB, new Rectangle(62, 148, 8, 17));
            g.FillRectangle(sB, new Rectangle(62, 352, 8, 17));

            // First block uses rows y = 81, 115, 149, 183 and 217 (step 34) and columns x = 672
            // down to 97 (step 25). That gives 5 rows of 24 covering bits 0 to 119, that is parts
            // 0 to 4, with the lowest bit of each part at the right.
            while (y < 249)
            {
                while (x > 74)
                {
                    if (s_bit[i_viewKey - 1, i] == true)
                    {
                        g.FillRectangle(sB, new Rectangle(x, y, 8, 17));
                    }
                    x -= 25;
                    i++;
                }
                x = 672;
                y += 34;
            }
            // The second block continues with i at 120 on rows y = 285 to 421, covering parts 5 to
            // 9. i ends at 240, which still fits the byte counter.
            y = 285;
            while (y < 453)
            {
                while (x > 74)
                {
                    if (s_bit[i_viewKey - 1, i] == true)
                    {
                        g.FillRectangle(sB, new Rectangle(x, y, 8, 17));
                    }
                    x -= 25;
                    i++;
                }
                x = 672;
                y += 34;
            }

            // A full row of 26 blocks, x = 710 down to 85, always fills the gap at y = 251 between
            // the two key blocks.
            y = 251;
            x = 710;
            while (x > 62)
            {
                g.FillRectangle(sB, new Rectangle(x, y, 8, 17));
                x -= 25;
            }

            // Card number marks: the units digit picks the row in the x = 981 column and the tens
            // digit the row in the x = 971 column, each row 34 pixels below y = 115. Card 14 marks
            // y = 251 (units 4) and y = 149 (tens 1); card 7 marks y = 353 and y = 115.
            g.FillRectangle(sB, new Rectangle(981, ((i_viewKey % 10) * 34) + 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(971, ((i_viewKey / 10) * 34) + 115, 8, 17));
            // Pads to two digits, so 7 becomes 07; the same text is then printed on the card.
            l_KartenNummer.Text = i_viewKey < 10 ? "0" + i_viewKey.ToString() : i_viewKey.ToString();
            g.DrawString(l_KartenNummer.Text, f, sB_Font, 968, 20);
            g.DrawString("758", f, sB_Font, 780, 20);
            g.DrawString("002100", f, sB_Font, 830, 20);
            g.DrawString("002", f, sB_Font, 920, 20);
            g.FillRectangle(sB, new Rectangle(783, 354, 8, 17));
            g.FillRectangle(sB, new Rectangle(795, 284, 8, 17));
            g.FillRectangle(sB, new Rectangle(809, 387, 8, 17));
            g.FillRectangle(sB, new Rectangle(821, 81, 8, 17));
            g.FillRectangle(sB, new Rectangle(833, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(846, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(857, 183, 8, 17));
            g.FillRectangle(sB, new Rectangle(869, 149, 8, 17));
            g.FillRectangle(sB, new Rectangle(881, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(894, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(906, 81, 8, 17));
            g.FillRectangle(sB, new Rectangle(920, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(933, 115, 8, 17));
            g.FillRectangle(sB, new Rectangle(943, 183, 8, 17));
            g.FillRectangle(sB, new Rectangle(955, 81, 8, 17));

            sB_Font.Dispose();
            f.Dispose();
            g.Dispose();
            sB.Dispose();

            Graphics g_Kenngruppe = pB_Kenngruppe.CreateGraphics();
            Font f_Kenngruppe = new Font("Sylfaen", 16);
            SolidBrush sB_Kenngruppe = new SolidBrush(Color.Gray);

            g_Kenngruppe.DrawString("758/000002", f_Kenngruppe, sB_Kenngruppe, 380, 10);

            // Groups 0 to 6 go on the lower line (y = 120) left to right at x = 10, 80 and so on
            // up to 430. Groups 7 to 13 go on the upper line (y = 80) right to left, so group 13
            // is at x = 10 and group 7 at x = 430.
            for (i_counter = 0; i_counter < 14; i_counter++)
            {
                if (i_counter > 6)
                {
                    g_Kenngruppe.DrawString(s_kenngruppe[i_counter], f_Kenngruppe, sB_Kenngruppe, 10 + (70 * (13 - i_counter)), 80);
                }
                else
                {
                    g_Kenngruppe.DrawString(s_kenngruppe[i_counter], f_Kenngruppe, sB_Kenngruppe, 10 + (70 * i_counter), 120);
                }
            }

            sB_Kenngruppe.Dispose();
            f_Kenngruppe.Dispose();
            g_Kenngruppe.Dispose();
        }

        private void bt_first_Click(object sender, EventArgs e)
        {
            clear(sender, e, true);
            i_viewKey = 1;
            Paint_Key(sender, e);
        }

        /// <summary>
        /// Stops at card 1 rather than 0, which would index row -1 of s_bit in Paint_Key.
        /// </summary>
        private void bt_minus1_Click(object sender, EventArgs e)
        {
            clear(sender, e, true);
            i_viewKey--;
            if (i_viewKey == 0)
            {
                i_viewKey = 1;
            }
            Paint_Key(sender, e);
        }

        private void bt_last_Click(object sender, EventArgs e)
        {
            clear(sender, e, true);
            i_viewKey = 14;
            l_KartenNummer.Text = i_viewKey.ToString();
            Paint_Key(sender, e);
        }

        /// <summary>
        /// Clamped at 14, the last row of s_bit.
        /// </summary>
        private void bt_plus1_Click(object sender, EventArgs e)
        {
            clear(sender, e, true);
            i_viewKey++;
            if (i_viewKey >= 15)
            {
                i_viewKey = 14;
            }
            Paint_Key(sender, e);
        }

        /// <summary>
        /// Runs on every change of Checked, without looking at whether this button became checked
        /// or unchecked. While the card is on show, it enables navigation and Start, disables the
        /// sequential buttons and erases both boxes.
        /// </summary>
        private void rB_zufall_CheckedChanged(object sender, EventArgs e)
        {
            i_viewKey = 1;
            if (t310key.Visible == true)
            {
                bt_first.Enabled = true;
                bt_last.Enabled = true;
                bt_minus1.Enabled = true;
                bt_plus1.Enabled = true;
                bt_Start.Enabled = true;
                bt_plus10.Enabled = false;
                bt_next.Enabled = false;
                bt_next100.Enabled = false;
                bt_next_tausend.Enabled = false;
                bt_init1.Enabled = false;
                bt_init.Enabled = false;
                clear(sender, e, false);
            }
        }

        /// <summary>
        /// Also runs on both check and uncheck. It always disables navigation and Start and erases
        /// the display, and enables the sequential buttons only when the card is visible.
        /// </summary>
        private void rB_fortlaufend_CheckedChanged(object sender, EventArgs e)
        {
            i_viewKey = 1;
            bt_first.Enabled = false;
            bt_last.Enabled = false;
            bt_minus1.Enabled = false;
            bt_plus1.Enabled = false;
            if (t310key.Visible == true)
            {
                bt_next.Enabled = true;
                bt_next100.Enabled = true;
                bt_next_tausend.Enabled = true;
                bt_init1.Enabled = true;
                bt_init.Enabled = true;
                bt_plus10.Enabled = true;
            }
            bt_Start.Enabled = false;
            clear(sender, e, false);
        }

        /// <summary>
        /// Steps the 240-bit counter in nUD10/nUD20 by one, repeatedly, until each of its ten
        /// 24-bit parts has odd parity, then writes that key into card 1 (s_bit row 0) only; the
        /// other thirteen cards keep their bits. From the start values part 0 is 0 and fails, so
        /// the first call sets part 0 to 1 and accepts a key whose ten parts are all 1.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            bool[] parityOk = new bool[11];
            byte i, k = 0;
            uint[] u32_TeilKey = new uint[10];

            // Locks the sequential controls; they are unlocked again at the end only when rufer is
            // false.
            buttonZufall(sender, e, false);
            // With true, clear empties s_kenngruppe but leaves the groups already drawn visible.
            clear(sender, e, true);
            do
            {
                // Ripple-carry increment: entry 1 is the lowest byte, and whenever a byte wraps
                // from 255 to 0 the next one is incremented, running from nUD10[15] into nUD20[1].
                // A wrap of nUD20[15] carries nowhere, so the counter rolls over to zero.
                nUD10[1]++;
                if (nUD10[1] == 0)
                {
                    nUD10[2]++;
                    {
                        if (nUD10[2] == 0)
                        {
                            nUD10[3]++;
                            if (nUD10[3] == 0)
                            {
                                nUD10[4]++;
                                if (nUD10[4] == 0)
                                {
                                    nUD10[5]++;
                                    if (nUD10[5] == 0)
                                    {
                                        nUD10[6]++;
                                        if (nUD10[6] == 0)
                                        {
                                            nUD10[7]++;
                                            if (nUD10[7] == 0)
                                            {
                                                nUD10[8]++;
                                                if (nUD10[8] == 0)
                                                {
                                                    nUD10[9]++;
                                                    if (nUD10[9] == 0)
                                                    {
                                                        nUD10[10]++;
                                                        if (nUD10[10] == 0)
                                                        {
                                                            nUD10[11]++;
                                                            if (nUD10[11] == 0)
                                                            {
                                                                nUD10[12]++;
                                                                if (nUD10[12] == 0)
                                                                {
                                                                    nUD10[13]++;
                                                                    if (nUD10[13] == 0)
                                                                    {
                                                                        nUD10[14]++;
                                                                        if (nUD10[14] == 0)
                                                                        {
                                                                            nUD10[15]++;
                                                                            if (nUD10[15] == 0)
                                                                            {
                                                                                nUD20[1]++;
                                                                                if (nUD20[1] == 0)
                                                                                {
                                                                                    nUD20[2]++;
                                                                                    if (nUD20[2] == 0)
                                                                                    {
                                                                                        nUD20[3]++;
                                                                                        if (nUD20[3] == 0)
                                                                                        {
                                                                                            nUD20[4]++;
                                                                                            if (nUD20[4] == 0)
                                                                                            {
                                                                                                nUD20[5]++;
                                                                                                if (nUD20[5] == 0)
                                                                                                {
                                                                                                    nUD20[6]++;
                                                                                                    if (nUD20[6] == 0)
                                                                                                    {
                                                                                                        nUD20[7]++;
                                                                                                        if (nUD20[7] == 0)
                                                                                                        {
                                                                                                            nUD20[8]++;
                                                                                                            if (nUD20[8] == 0)
                                                                                                            {
                                                                                                                nUD20[9]++;
                                                                                                                if (nUD20[9] == 0)
                                                                                                                {
                                                                                                                    nUD20[10]++;
                                                                                                                    if (nUD20[10] == 0)
                                                                                                                    {
                                                                                                                        nUD20[11]++;
                                                                                                                        if (nUD20[11] == 0)
                                                                                                                        {
                                                                                                                            nUD20[12]++;
                                                                                                                            if (nUD20[12] == 0)
                                                                                                                            {
                                                                                                                                nUD20[13]++;
                                                                                                                                if (nUD20[13] == 0)
                                                                                                                                {
                                                                                                                                    nUD20[14]++;
                                                                                                                                    if (nUD20[14] == 0)
                                                                                                                                    {
                                                                                                                                        nUD20[15]++;
                                                                                                                                    }

                                                                                                                                }

                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reassembles the parts like bt_KeyGenerator_Click, highest byte index most
                // significant; for example, nUD10[1..3] = 1, 0, 0 gives part 0 = 0x000001.
                u32_TeilKey[0] = nUD10[3]; u32_TeilKey[0] <<= 8; u32_TeilKey[0] += nUD10[2]; u32_TeilKey[0] <<= 8; u32_TeilKey[0] += nUD10[1];
                u32_TeilKey[1] = nUD10[6]; u32_TeilKey[1] <<= 8; u32_TeilKey[1] += nUD10[5]; u32_TeilKey[1] <<= 8; u32_TeilKey[1] += nUD10[4];
                u32_TeilKey[2] = nUD10[9]; u32_TeilKey[2] <<= 8; u32_TeilKey[2] += nUD10[8]; u32_TeilKey[2] <<= 8; u32_TeilKey[2] += nUD10[7];
                u32_TeilKey[3] = nUD10[12]; u32_TeilKey[3] <<= 8; u32_TeilKey[3] += nUD10[11]; u32_TeilKey[3] <<= 8; u32_TeilKey[3] += nUD10[10];
                u32_TeilKey[4] = nUD10[15]; u32_TeilKey[4] <<= 8; u32_TeilKey[4] += nUD10[14]; u32_TeilKey[4] <<= 8; u32_TeilKey[4] += nUD10[13];

                u32_TeilKey[5] = nUD20[3]; u32_TeilKey[5] <<= 8; u32_TeilKey[5] += nUD20[2]; u32_TeilKey[5] <<= 8; u32_TeilKey[5] += nUD20[1];
                u32_TeilKey[6] = nUD20[6]; u32_TeilKey[6] <<= 8; u32_TeilKey[6] += nUD20[5]; u32_TeilKey[6] <<= 8; u32_TeilKey[6] += nUD20[4];
                u32_TeilKey[7] = nUD20[9]; u32_TeilKey[7] <<= 8; u32_TeilKey[7] += nUD20[8]; u32_TeilKey[7] <<= 8; u32_TeilKey[7] += nUD20[7];
                u32_TeilKey[8] = nUD20[12]; u32_TeilKey[8] <<= 8; u32_TeilKey[8] += nUD20[11]; u32_TeilKey[8] <<= 8; u32_TeilKey[8] += nUD20[10];
                u32_TeilKey[9] = nUD20[15]; u32_TeilKey[9] <<= 8; u32_TeilKey[9] += nUD20[14]; u32_TeilKey[9] <<= 8; u32_TeilKey[9] += nUD20[13];
                // Between carries only part 0 changes. When part 0 wraps from 0xFFFFFF, the carry
                // changes part 1; if that part now has even parity, the loop runs through all 2^24
                // values of part 0 again before the next carry.
                for (k = 0; k < 10; k++)
                {
                    parityOk[k] = KeyParity(u32_TeilKey[k]);
                }

                // True only if all ten parity checks passed.
                parityOk[10] = parityOk[0] & parityOk[1] & parityOk[2] & parityOk[3] & parityOk[4] & parityOk[5] & parityOk[6] & parityOk[7] & parityOk[8] & parityOk[9];
            } while (parityOk[10] == false);

            // Same bit layout as in bt_KeyGenerator_Click: bit i of part k goes to s_bit[0, 24*k +
            // i].
            for (k = 0; k < 10; k++)
            {
                uint i_bitweiserAnd = 1;
                for (i = 0; i < 24; i++)
                {
                    if ((i_bitweiserAnd & u32_TeilKey[k]) == 0)
                    {
                        s_bit[0, i + (24 * k)] = false;
                    }
                    else
                    {
                        s_bit[0, i + (24 * k)] = true;
                    }
                    i_bitweiserAnd <<= 1;
                }
            }

            // Sequential mode always shows card 1.
            i_viewKey = 1;
            if (rufer != true)
            {
                buttonZufall(sender, e, true);
                Paint_Key(sender, e);
            }
        }

        /// <summary>
        /// Runs a hundred counter steps with rufer set, so only the final key is painted; the
        /// progress bar goes from 0 to 99 against Maximum 99.
        /// </summary>
        private void bt_next100_Click(object sender, EventArgs e)
        {
            rufer = true;
            buttonZufall(sender, e, false);
            pB_Progress.Maximum = 99;
            for (byte i = 0; i < 100; i++)
            {
                bt_next_Click(sender, e);
                pB_Progress.Value = i;
            }
            rufer = false;
            buttonZufall(sender, e, true);
            Paint_Key(sender, e);
        }

        /// <summary>
        /// Same as the +100 handler, for a thousand steps.
        /// </summary>
        private void bt_next_tausend_Click(object sender, EventArgs e)
        {
            rufer = true;
            pB_Progress.Maximum = 999;
            buttonZufall(sender, e, false);
            // The loop counter is an int because a byte can never reach 1000, so the loop would
            // never end.
            for (int i = 0; i < 1000; i++)
            {
                bt_next_Click(sender, e);
                pB_Progress.Value = i;
            }
            rufer = false;
            buttonZufall(sender, e, true);
            Paint_Key(sender, e);
        }

        /// <summary>
        /// Draws a fresh random set of cards, which reseeds the counter from card 1, then takes one
        /// counter step, so the key shown is the next valid one after that seed. The letters
        /// bt_KeyGenerator_Click appends are emptied again by clear at the start of bt_next_Click.
        /// </summary>
        private void bt_init_Click(object sender, EventArgs e)
        {
            buttonZufall(sender, e, false);
            bt_KeyGenerator_Click(sender, e);
            bt_next_Click(sender, e);
            buttonZufall(sender, e, true);
        }

        /// <summary>
        /// Puts both counters back to their start values (every part 1 except part 0 = 0), then
        /// takes one step, so the key shown has all ten parts equal to 1.
        /// </summary>
        private void bt_init1_Click_1(object sender, EventArgs e)
        {
            buttonZufall(sender, e, false);

            for (byte i = 0; i < 16; i++)
            {
                nUD10[i] = 0;
                nUD20[i] = 0;
            }
            // Sets the lowest byte of every part, at indices 1, 4, 7, 10 and 13, to 1.
            for (byte i = 1; i < 16; i += 3)
            {
                nUD10[i] = 1;
                nUD20[i] = 1;
            }
            // Part 0 starts at 0 so that the single step which follows lands on 1.
            nUD10[1] = 0;
            bt_next_Click(sender, e);

            buttonZufall(sender, e, true);
        }

        /// <summary>
        /// Ten counter steps. rufer is not set here, so each step paints card 1 and re-enables the
        /// sequential buttons as it finishes.
        /// </summary>
        private void bt_plus10_Click(object sender, EventArgs e)
        {
            buttonZufall(sender, e, false);
            pB_Progress.Maximum = 9;
            for (byte i = 0; i < 10; i++)
            {
                bt_next_Click(sender, e);
                pB_Progress.Value = i;
            }
            buttonZufall(sender, e, true);
        }
    }
}
