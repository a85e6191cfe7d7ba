internal sealed partial class Size
{
    public static int DefaultCount;

    private int first;

    private int second;

    private int third;

    private int fourth;

    private int fifth;

    public Size()
    {
        Initialize();
    }

    public Size(int first, int second, int third, int fourth)
    {
        Initialize(first, second, third, fourth);
    }

    static Size()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "A`Sc1NK'![", null);
    }

    public int First()
    {
        return this.first;
    }

    public void First(int first)
    {
        this.first = first;
    }

    public int Second()
    {
        return this.second;
    }

    public void Second(int second)
    {
        this.second = second;
    }

    public int Third()
    {
        return this.third;
    }

    public void Third(int third)
    {
        this.third = third;
    }

    public int Fourth()
    {
        return this.fourth;
    }

    public void Fourth(int fourth)
    {
        this.fourth = fourth;
    }

    public int Fifth()
    {
        return this.fifth;
    }

    public void Fifth(int fifth)
    {
        this.fifth = fifth;
    }

    public bool HasFirst()
    {
        return First() >= 0;
    }

    public bool HasSecond()
    {
        return Second() >= 0;
    }

    public bool HasThird()
    {
        return Third() >= 0;
    }

    public bool HasFourth()
    {
        return Fourth() >= 0;
    }

    public bool HasFifth()
    {
        return Fifth() >= 0;
    }

    private void Prepare()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "6fj5eNK'![", new object[]
        {
            this
        });
    }

    private void Initialize()
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "WTB&!NK'![", new object[]
        {
            this
        });
    }

    private void Initialize(int first, int second, int third, int fourth)
    {
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "guOBSNK'![", new object[]
        {
            this,
            first,
            second,
            third,
            fourth
        });
    }
}
