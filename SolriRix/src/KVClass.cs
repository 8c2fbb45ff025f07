/*
 * Generic key-value pair that subclasses fill from text. The public Parse splits one string into a
 * key and a value and hands them to the protected Parse override, which converts the types and
 * decides whether to accept them. ParseToList splits a longer string into items and keeps only
 * those that parse.
 */
using System.Collections.Generic;

/// <summary>
/// 键值对类
/// </summary>
public class KVClass<K, V>
{
	private K key;
	private V value;

	public KVClass()
	{

	}

	public KVClass(K key, V value)
	{
		this.key = key;
		this.value = value;
	}

	public K Key { get { return key; } }
	public V Value { get { return value; } }

	public void SetKey(K key)
	{
		this.key = key;
	}

	public void SetValue(V value)
	{
		this.value = value;
	}

	protected virtual bool Parse(string key, string value)
    {
        return false;
    }

    /// <summary>
    /// Needs at least two parts, and any further parts are ignored, so "3:5:7" parses as "3" and
    /// "5"; a null origin throws in Split.
    /// </summary>
    public bool Parse(string origin, char spChar = ',')
    {
        string[] kvList = origin.Split(spChar);
        if (kvList.Length > 1)
        {
            return Parse(kvList[0].Trim(), kvList[1].Trim());
        }
        return false;
    }

	/// <summary>
	/// 解析原始字符串成列表，原始字符串的格式必须为k:v形式的表达式
	/// </summary>
	/// <param name="origin">Origin.</param>
	/// <param name="itemSp">Item sp.</param>
	/// <param name="kvSp">Kv sp.</param>
    public static List<T> ParseToList<T>(string origin, char itemSp = ',', char kvSp = ':') where T : KVClass<K, V>, new()
    {
		List<T> result = new List<T>();
        string[] dropList = origin.Split(itemSp);
        for (int i = 0; i < dropList.Length; i++)
        {
            T data = new T();
            if (data.Parse(dropList[i], kvSp))
            {
                result.Add(data);
            }
        }
        return result;
    }
}
