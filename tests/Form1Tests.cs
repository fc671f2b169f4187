/*
 * Drives Form1 in xUnit tests, reading its private fields and calling its private handlers by
 * reflection. Each test gets a fresh form, and the form is shown before any test runs. Card reads
 * the bit grid of a key card as ten 24-bit parts, and Counter reads the running counter from two
 * byte arrays. After and Odd model the expected counting, so that results of clicks can be
 * compared with a computed key.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using T_310_Schlüssel;
using Xunit;

public class Form1Tests : IDisposable
{
    /// <summary>
    /// Reflection flags for private instance members. GetField and GetMethod return null for names
    /// that don't match.
    /// </summary>
    private const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
    private readonly Form1 form = new Form1();

    /// <summary>
    /// Showing the form makes Visible report real state, and lets Button.PerformClick raise Click,
    /// which it only does when the button can be selected.
    /// </summary>
    public Form1Tests()
    {
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private T Field<T>(string name) => (T)typeof(Form1).GetField(name, Own).GetValue(form);

    /// <summary>
    /// Searches nested containers too and takes the first match; a missing name throws on the
    /// index.
    /// </summary>
    private T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    private object Call(string name, params object[] args) => typeof(Form1).GetMethod(name, Own).Invoke(form, args);

    private void Press(string name) => Get<Button>(name).PerformClick();

    /// <summary>
    /// Invokes the cover's click handler directly, passing the form as the sender.
    /// </summary>
    private void OpenCard() => Call("t310heft_Click", form, EventArgs.Empty);

    /// <summary>
    /// Bt_next and the other counting buttons are only enabled in this mode, and PerformClick does
    /// nothing on a disabled button.
    /// </summary>
    private void Sequential()
    {
        OpenCard();
        Get<RadioButton>("rB_fortlaufend").PerformClick();
    }

    /// <summary>
    /// Bit k of part p sits at column 24*p+k of the card's row, so part 1's lowest bit is column
    /// 24.
    /// </summary>
    private uint[] Card(int card)
    {
        bool[,] bits = Field<bool[,]>("s_bit");
        // Sums 1<<k over the set bits; for example, bits 0 and 2 set give part 5.
        return Enumerable.Range(0, 10).Select(p => (uint)Enumerable.Range(0, 24).Where(k => bits[card, 24 * p + k]).Sum(k => 1 << k)).ToArray();
    }

    /// <summary>The counter bytes of part <paramref name="p"/>: its array and the index of its lowest byte.</summary>
    private (byte[] bytes, int low) Slot(int p) => (Field<byte[]>(p < 5 ? "nUD10" : "nUD20"), 3 * (p % 5) + 1);

    /// <summary>
    /// Rebuilds each part little-endian from its three bytes, lowest byte first.
    /// </summary>
    private uint[] Counter() => Enumerable.Range(0, 10).Select(p =>
    {
        (byte[] b, int i) = Slot(p);
        return (uint)(b[i] | b[i + 1] << 8 | b[i + 2] << 16);
    }).ToArray();

    /// <summary>
    /// Writes the low 24 bits of each part little-endian; the byte casts drop any higher bits.
    /// </summary>
    private void SetCounter(params uint[] parts)
    {
        for (int p = 0; p < 10; p++)
        {
            (byte[] b, int i) = Slot(p);
            b[i] = (byte)parts[p];
            b[i + 1] = (byte)(parts[p] >> 8);
            b[i + 2] = (byte)(parts[p] >> 16);
        }
    }

    /// <summary>
    /// True when the number of set bits among the low 24 is odd; 7 has three, so it counts, and 3
    /// has two, so it doesn't.
    /// </summary>
    private static bool Odd(uint part) => Enumerable.Range(0, 24).Count(k => (part >> k & 1) == 1) % 2 == 1;

    /// <summary>The key <paramref name="steps"/> valid keys after <paramref name="key"/>, counting part 0 upward.</summary>
    private static uint[] After(uint[] key, int steps)
    {
        // Clones so that the caller's array stays unchanged.
        uint[] next = (uint[])key.Clone();
        for (int s = 0; s < steps; s++)
        {
            do
            {
                // Counts in base 2^24 with part 0 lowest: a part that wraps to 0 carries into the
                // next, so {0xFFFFFF, 0, ...} becomes {0, 1, ...}.
                for (int p = 0; p < 10 && (next[p] = (next[p] + 1) & 0xFFFFFF) == 0; p++) { }
            } while (!next.All(Odd));
        }
        return next;
    }

    private bool[] Enabled(params string[] names) => names.Select(n => Get<Control>(n).Enabled).ToArray();

    /// <summary>
    /// Buttons of the random mode; Start is included.
    /// </summary>
    private static readonly string[] Navigation = { "bt_first", "bt_minus1", "bt_plus1", "bt_last", "bt_Start" };
    /// <summary>
    /// Buttons of the sequential mode.
    /// </summary>
    private static readonly string[] Counting = { "bt_next", "bt_plus10", "bt_next100", "bt_next_tausend", "bt_init1", "bt_init" };

    [Fact]
    public void StartShowsTheCoverAndHidesTheCard()
    {
        Assert.True(Get<PictureBox>("t310heft").Visible);
        Assert.False(Get<PictureBox>("t310key").Visible);
        Assert.NotNull(Get<PictureBox>("t310heft").BackgroundImage);
        Assert.False(Get<Button>("bt_Start").Enabled);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ClickOnTheCoverShowsTheCardAndEnablesTheModesButtons(bool sequential)
    {
        if (sequential)
        {
            Get<RadioButton>("rB_fortlaufend").PerformClick();
        }
        OpenCard();
        Assert.True(Get<PictureBox>("t310key").Visible);
        Assert.False(Get<PictureBox>("t310heft").Visible);
        // Start is enabled only in the random mode, and the counting buttons only in the
        // sequential mode.
        Assert.Equal(!sequential, Get<Button>("bt_Start").Enabled);
        Assert.All(Enabled(Counting), enabled => Assert.Equal(sequential, enabled));
    }

    [Fact]
    public void RandomStartFillsFourteenCardsWithOddPartsAndGroups()
    {
        OpenCard();
        Press("bt_Start");

        for (int card = 0; card < 14; card++)
        {
            Assert.All(Card(card), part => Assert.True(part <= 0xFFFFFF && Odd(part)));
        }
        Assert.All(Field<string[]>("s_kenngruppe"), g => Assert.Matches("^[a-y]{5}$", g));
        // Every one of the 14 groups must differ from all the others.
        Assert.Equal(14, Field<string[]>("s_kenngruppe").Distinct().Count());
        Assert.Equal(Card(0), Counter());
        // The viewed card index is 1-based and matches the two-digit label.
        Assert.Equal(1, Field<int>("i_viewKey"));
        Assert.Equal("01", Get<Label>("l_KartenNummer").Text);
        Assert.Equal("Neu/Löschen", Get<Button>("bt_Start").Text);
    }

    [Fact]
    public void SecondPressClears()
    {
        OpenCard();
        Press("bt_Start");
        Press("bt_plus1");
        Press("bt_Start");

        Assert.Equal("Start", Get<Button>("bt_Start").Text);
        Assert.True(Get<Button>("bt_Start").Enabled);
        Assert.All(Enabled("bt_first", "bt_minus1", "bt_plus1", "bt_last"), Assert.False);
        Assert.Equal("01", Get<Label>("l_KartenNummer").Text);
        // Clearing empties every group.
        Assert.All(Field<string[]>("s_kenngruppe"), g => Assert.Equal("", g));
    }

    [Fact]
    public void NavigationMovesBetweenCardsAndStopsAtBothEnds()
    {
        OpenCard();
        Press("bt_Start");
        // Going back from card 1 stays on card 1, and going forward from card 14 stays on 14.
        Press("bt_minus1");
        Assert.Equal("01", Get<Label>("l_KartenNummer").Text);
        Press("bt_plus1");
        Press("bt_plus1");
        Assert.Equal("03", Get<Label>("l_KartenNummer").Text);
        Press("bt_last");
        Press("bt_plus1");
        Assert.Equal("14", Get<Label>("l_KartenNummer").Text);
        Assert.Equal(14, Field<int>("i_viewKey"));
        Press("bt_minus1");
        Assert.Equal("13", Get<Label>("l_KartenNummer").Text);
        Press("bt_first");
        Assert.Equal("01", Get<Label>("l_KartenNummer").Text);
    }

    [Fact]
    public void ModeSwitchEnablesItsOwnButtons()
    {
        OpenCard();
        Get<RadioButton>("rB_fortlaufend").PerformClick();
        Assert.All(Enabled(Counting), Assert.True);
        Assert.All(Enabled(Navigation), Assert.False);

        Get<RadioButton>("rB_zufall").PerformClick();
        Assert.All(Enabled(Navigation), Assert.True);
        Assert.All(Enabled(Counting), Assert.False);
    }

    [Fact]
    public void PlusOneAndPlusTenStepCardOneOnly()
    {
        OpenCard();
        Press("bt_Start");
        // Snapshots all cards before the mode switch, to show that only card 0 changes.
        uint[][] before = Enumerable.Range(0, 14).Select(Card).ToArray();
        Get<RadioButton>("rB_fortlaufend").PerformClick();

        Press("bt_next");
        Assert.Equal(After(before[0], 1), Card(0));
        Press("bt_plus10");
        // One step and then ten more give eleven valid keys past the start.
        Assert.Equal(After(before[0], 11), Card(0));
        Assert.Equal(Card(0), Counter());
        for (int card = 1; card < 14; card++)
        {
            Assert.Equal(before[card], Card(card));
        }
        Assert.All(Enabled(Counting), Assert.True);
    }

    [Fact]
    public void PlusHundredAndPlusThousandFillTheProgressBar()
    {
        Sequential();
        // A known start keeps the expected keys computable.
        Press("bt_init1");
        uint[] start = Card(0);
        ProgressBar progress = Get<ProgressBar>("pB_Progress");

        Press("bt_next100");
        Assert.Equal(After(start, 100), Card(0));
        Assert.Equal(progress.Maximum, progress.Value);
        Press("bt_next_tausend");
        Assert.Equal(After(start, 1100), Card(0));
        // After the run of a thousand, the value must be 999 and equal to the bar's maximum.
        Assert.Equal(999, progress.Value);
        Assert.Equal(progress.Maximum, progress.Value);
        Assert.All(Enabled(Counting), Assert.True);
    }

    [Fact]
    public void InitialValueOneGivesAllPartsOne()
    {
        Sequential();
        Press("bt_next");
        // The reset to all ones must also apply after a step has moved the counter.
        Press("bt_init1");
        Assert.All(Card(0), part => Assert.Equal(1u, part));
        Assert.Equal(Card(0), Counter());
    }

    [Fact]
    public void InitialValueZufallGivesTheNextValidKeyAfterARandomSeed()
    {
        Sequential();
        Press("bt_init");
        uint[] key = Card(0);
        Assert.All(key, part => Assert.True(Odd(part)));
        // A seed of {0,1,...,1} steps to all ones, the value Init1 gives, so a random start must
        // not land there.
        Assert.NotEqual(After(new uint[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, 1), key);
        Assert.Equal(key, Counter());
        Assert.All(Card(1), part => Assert.True(Odd(part)));
        // Starting this way leaves every group empty.
        Assert.All(Field<string[]>("s_kenngruppe"), g => Assert.Equal("", g));
    }

    [Fact]
    public void ParityCountsTheLowTwentyFourBitsOnly()
    {
        // 7 has three low bits set and 3 has two; 0xFFFFFE has 23.
        Assert.True((bool)Call("KeyParity", 7u));
        Assert.False((bool)Call("KeyParity", 3u));
        Assert.False((bool)Call("KeyParity", 0u));
        Assert.True((bool)Call("KeyParity", 0xFFFFFEu));
        // Bit 24 is ignored: 0x1000001 counts one bit and 0xF000003 counts two.
        Assert.True((bool)Call("KeyParity", 0x1000001u));
        Assert.False((bool)Call("KeyParity", 0xF000003u));
    }

    [Fact]
    public void CounterCarriesIntoTheNextPart()
    {
        Sequential();
        // Part 1 becomes 1 on the carry; part 0 = 0 is even, so the step goes on to part 0 = 1.
        SetCounter(0xFFFFFF, 0, 1, 1, 1, 1, 1, 1, 1, 1);
        Press("bt_next");
        Assert.Equal(new uint[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, Card(0));

        // Part 1 becomes 3 on the carry, which is even: part 0 runs through all its values again
        // until the next carry makes part 1 = 4.
        SetCounter(0xFFFFFF, 2, 1, 1, 1, 1, 1, 1, 1, 7);
        Press("bt_next");
        Assert.Equal(new uint[] { 1, 4, 1, 1, 1, 1, 1, 1, 1, 7 }, Card(0));
        Assert.Equal(Card(0), Counter());
    }
}
