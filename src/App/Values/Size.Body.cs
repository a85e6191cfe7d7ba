internal sealed partial class Size
{
    private static void StaticConstructorBody()
    {
        DefaultCount = -1;
    }

    private void InitializeBody()
    {
        // The parameterless form sets all five fields to DefaultCount, which is -1.
        first = second = third = fourth = fifth = DefaultCount;
    }

    private void InitializeBody(int first, int second, int third, int fourth)
    {
        this.first = first;
        this.second = second;
        this.third = third;
        this.fourth = fourth;
        // Prepare sets fifth to DefaultCount, so the four-value form always leaves fifth at -1.
        Prepare();
    }

    private void PrepareBody()
    {
        fifth = DefaultCount;
    }
}
