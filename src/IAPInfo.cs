/// <summary>
/// Holds one purchasable item: its type, product, display name, price text, store id and values.
/// Each constructor fills a different subset and leaves the rest at defaults. The string form
/// splits on '-' into name, price and id, e.g. "A-1.99-x" gives name A, price 1.99 and id x, so the
/// string needs at least three parts.
/// </summary>
public class IAPInfo
{
    public enum IAPInfoType
    {
        Diamond,
        Core,
        Gift,
        Death,
        Gold
    }

    public IAPInfoType type;
    public GlobalConfig.PayProductType product;
    public string name;
    public string price;
    public string id;
    public int value;
    public int priceInt;

    public IAPInfo(string _id, int _value)
    {
        id = _id;
        value = _value;
    }

    public IAPInfo(string s)
    {
        string[] ss = s.Split('-');
        name = ss[0];
        price = ss[1];
        id = ss[2];
    }
    
    public IAPInfo(IAPInfoType _type, GlobalConfig.PayProductType _product , string _id, int _value, string _name, string _price)
    {
        type = _type;
        id = _id;
        value = _value;
        name = _name;
        price = _price;
        product = _product;
    }

    public IAPInfo(IAPInfoType _type, GlobalConfig.PayProductType _product , string _id, int _value, string _name, string _price, int _priceInt)
    {
        type = _type;
        id = _id;
        value = _value;
        name = _name;
        price = _price;
        priceInt = _priceInt;
        product = _product;
    }
}
