/// <summary>
/// Data.txt 的一行: id 在第 0 栏, num1 在第 2 栏, num2 在第 4 栏
/// </summary>
public class DataValue
{
    public string id;
    public int num1;
    public int num2;
}
