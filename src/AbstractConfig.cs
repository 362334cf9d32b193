/*
 * Load reads the text asset Config/<table> from Resources, drops the first line, trims each line
 * and skips empty ones, and splits each line on commas into string cells. A new config then gets
 * reset with the rows, followed by the generalList and initDict hooks, in that order. Subclasses
 * parse the cells by column position.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 配置表：Resources/Config/下以逗号分隔的表，第一行是列名
/// </summary>
public abstract class AbstractConfig
{
    public abstract void reset(List<List<string>> data);

    protected virtual void generalList()
    { }

    protected virtual void initDict()
    { }

    public static T Load<T>(string table) where T : AbstractConfig, new()
    {
        List<List<string>> rows = new List<List<string>>();
        string[] lines = Resources.Load<TextAsset>("Config/" + table).text.Split('\n');
        // The text "id,lv\r\n1,2\r\n" yields one row ["1","2"]: Trim removes the "\r", and the
        // empty last line is skipped; cells are not trimmed, and there is no quoting.
        for (int i = 1; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            if (line.Length > 0)
            {
                rows.Add(new List<string>(line.Split(',')));
            }
        }

        T config = new T();
        config.reset(rows);
        config.generalList();
        config.initDict();
        return config;
    }
}
