/*
 * Holds the saved layout of a chart's indicators and the helper types around it. ConfigureChart
 * keeps three keyed tables: indicator key to type name, indicator key to named integer parameters,
 * and series key to color, dash style and width. GetActors turns the first two tables back into
 * live Actor instances by reflection. ToString and FromString move all three tables to and from
 * one tagged text string, and the two dictionary classes map display labels to ChartDashStyle
 * values and to border widths 1 through 6.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Obbera.Pelvatec
{
     /// <summary>
     /// Field-only attribute carrying an integer lower and upper bound; it stores the numbers and
     /// checks nothing itself.
     /// </summary>
     [AttributeUsage(AttributeTargets.Field,
     AllowMultiple = false, Inherited = false)]
    public class RangeAttribute : System.Attribute
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        public RangeAttribute(int minValue, int maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }
    }

    /// <summary>
    /// Tree node that also carries an indicator type name as text.
    /// </summary>
    internal class ActorTreeNode : TreeNode
    {
        private string _actorTypeName;

        public string ActorTypeName
        {
            get { return this._actorTypeName; }
            set { this._actorTypeName = value; }
        }
    }

    /// <summary>
    /// Read-only record of a category, a display name and a type name.
    /// </summary>
    internal class Indicator
    {
        public readonly string CategoryName;
        public readonly string DisplayName;
        public readonly string TypeName;

        public Indicator(string categoryName, string displayName, string typeName)
        {
            CategoryName = categoryName;
            DisplayName = displayName;
            TypeName = typeName;
        }
    }

    [Serializable]
    internal class ConfigureChart
    {
        /// <summary>
        /// Keyed by indicator key.
        /// </summary>
        private Dictionary<string, ConfigureActor> actorDic = new Dictionary<string, ConfigureActor>();
        /// <summary>
        /// Keyed by series key.
        /// </summary>
        private Dictionary<string, ConfigureSeries> seriesDic = new Dictionary<string, ConfigureSeries>();
        /// <summary>
        /// The outer key is the indicator key and the inner key is the parameter name.
        /// </summary>
        private Dictionary<string, Dictionary<string, ConfigureParameter>> parameterDic = new Dictionary<string, Dictionary<string, ConfigureParameter>>();

        /// <summary>
        /// 加入動態指標參數
        /// </summary>
        public void Add(string ActorKey, params ConfigureParameter[] param)
        {
            // The inner table is created on the first use of an actor key. Parameters whose name
            // is already present are skipped, so the first value stored for a name wins.
            if (!parameterDic.ContainsKey(ActorKey))
            {
                parameterDic.Add(ActorKey, new Dictionary<string, ConfigureParameter>());
            }
            foreach (var item in param)
            {
                if (!parameterDic[ActorKey].ContainsKey(item.Name))
                {
                    parameterDic[ActorKey].Add(item.Name, item);
                }
            }
        }

        public void Add(ConfigureActor configure)
        {
            // Duplicate keys are ignored and the earlier entry stays.
            if (!actorDic.ContainsKey(configure.Key))
            {
                actorDic.Add(configure.Key, configure);
            }
        }

        public void Add(ConfigureSeries configure)
        {
            if (!seriesDic.ContainsKey(configure.Key))
            {
                seriesDic.Add(configure.Key, configure);
            }
        }

        public bool ContainsSeries(string key)
        {
            return seriesDic.ContainsKey(key);
        }

        /// <summary>
        /// 取得動態指標參數
        /// </summary>
        public ConfigureParameter GetConfigureParameter(string ActorKey, string ParameterName)
        {
            // Returns null when either the actor key or the parameter name is unknown.
            if (parameterDic.ContainsKey(ActorKey) && parameterDic[ActorKey].ContainsKey(ParameterName))
            {
                return parameterDic[ActorKey][ParameterName];
            }
            return null;
        }

        public ConfigureActor GetConfigureActor(string key)
        {
            if (actorDic.ContainsKey(key))
            {
                return actorDic[key];
            }
            return null;
        }

        public ConfigureSeries GetConfigureSeries(string key)
        {
            if (seriesDic.ContainsKey(key))
            {
                return seriesDic[key];
            }
            return null;
        }

        /// <summary>
        /// 取得指標實體
        /// </summary>
        public Actor[] GetActors()
        {
            // Creates one instance per stored actor key, in the dictionary's enumeration order.
            var rv = new List<Actor>();

            foreach (var key in actorDic.Keys)
            {
                // The type is resolved from its name with Type.GetType. A type that resolves but
                // is not an Actor gives null from the cast and is skipped. If the name does not
                // resolve, Type.GetType returns null and Activator.CreateInstance throws
                // ArgumentNullException.
                var actor = Activator.CreateInstance(Type.GetType(actorDic[key].TypeName)) as Actor;

                if (actor != null) //set parameter
                {
                    // Only fields matching Chart.ParameterFlags are considered, and only those
                    // with a stored parameter of the same name are set. The stored int is boxed,
                    // so the field must accept an int through FieldInfo.SetValue.
                    foreach (FieldInfo item in actor.GetType().GetFields(YES.Pelvatec.Chart.ParameterFlags))
                    {
                        if (parameterDic.ContainsKey(key) && parameterDic[key].ContainsKey(item.Name))
                        {
                            item.SetValue(actor, parameterDic[key][item.Name].Value);
                        }
                    }

                    rv.Add(actor);
                }
            }

            return rv.ToArray();
        }

        public override string ToString()
        {
            // The output is the actor block, a </Data> marker, the series block and a closing
            // </Data>. Example: actor MA1 of type T with parameter N=5 yields
            // "Key=MA1;TypeName=T</End>Name=N;Value=5</Parameter></End></Actor></Data>" ahead of
            // the series entries.
            var text = new StringBuilder();

            foreach (var key in actorDic.Keys)
            {
                text.Append(string.Format("Key={0};TypeName={1}</End>",
                    actorDic[key].Key, actorDic[key].TypeName));

                if (parameterDic.ContainsKey(key))
                {
                    foreach (string parameter in parameterDic[key].Keys)
                    {
                        text.Append(string.Format("Name={0};Value={1}</Parameter>",
                            parameterDic[key][parameter].Name, parameterDic[key][parameter].Value.ToString()));
                    }
                }
                text.Append("</End></Actor>");
            }

            text.Append("</Data>");

            foreach (var key in seriesDic.Keys)
            {
                // Color is written as its ARGB integer and dash style by enum name, which
                // FromString reverses with Color.FromArgb and Enum.Parse.
                text.Append(string.Format("Key={0};SeriesColor={1};DashStyle={2};BorderWidth={3}</Series>",
                    seriesDic[key].Key, seriesDic[key].SeriesColor.ToArgb().ToString(), seriesDic[key].DashStyle.ToString(), seriesDic[key].BorderWidth.ToString()));
            }

            text.Append("</Data>");
            return text.ToString();
        }

        public static ConfigureChart FromString(string configureString)
        {
            // Null or empty input gives null; otherwise a new ConfigureChart is returned holding
            // whatever entries were complete.
            if (string.IsNullOrEmpty(configureString)) { return null; }
            var rv = new ConfigureChart();

            var blocks = configureString.Split(new string[] { "</Data>" }, StringSplitOptions.None);
            if (blocks.Length == 0) { return null; }
           
            // Each </Actor> chunk splits on </End> into a header holding Key and TypeName and,
            // when present, a parameter list. Names other than the expected ones are ignored.
            foreach (var actorLine in blocks[0].Split(new string[] { "</Actor>" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var actorStrings = actorLine.Split(new string[] { "</End>" }, StringSplitOptions.RemoveEmptyEntries);

                string key = null;
                string typeName = null;

                foreach (var param in actorStrings[0].Split(';'))
                {
                    var s = param.Split('=');
                    switch (s[0])
                    {
                        case "Key":
                            key = s[1];
                            break;

                        case "TypeName":
                            typeName = s[1];
                            break;
                    }
                }

                // An actor is added only when both Key and TypeName were found; otherwise its
                // parameters are dropped with it.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(typeName))
                {
                    rv.Add(new ConfigureActor(key, typeName));

                    if (actorStrings.Length > 1)
                    {
                        foreach (var parameterLine in actorStrings[1].Split(new string[] { "</Parameter>" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string parameter = null;
                            string value = null;

                            foreach (var param in parameterLine.Split(';'))
                            {
                                var s = param.Split('=');
                                switch (s[0])
                                {
                                    case "Name":
                                        parameter = s[1];
                                        break;

                                    case "Value":
                                        value = s[1];
                                        break;
                                }
                            }

                            int val;
                            // A parameter needs a name and a value that parses as int; any other
                            // parameter is silently skipped.
                            if (!string.IsNullOrEmpty(parameter) && !string.IsNullOrEmpty(value) && int.TryParse(value, out val))
                            {
                                rv.Add(key, new ConfigureParameter(parameter, val));
                            }
                        }
                    }
                }
            }

            // Without a series block, the result holds actors only.
            if (blocks.Length < 2) { return rv; }

            foreach (var seriesLine in blocks[1].Split(new string[] { "</Series>" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string key = null;
                string seriesColor = null;
                string dashStyle = null;
                string borderWidth = null;

                foreach (var param in seriesLine.Split(';'))
                {
                    var s = param.Split('=');
                    switch (s[0])
                    {
                        case "Key":
                            key = s[1];
                            break;

                        case "SeriesColor":
                            seriesColor = s[1];
                            break;

                        case "DashStyle":
                            dashStyle = s[1];
                            break;

                        case "BorderWidth":
                            borderWidth = s[1];
                            break;
                    }
                }

                // A series needs all four fields. SeriesColor and BorderWidth go through int.Parse
                // and DashStyle through Enum.Parse, and these throw on text they cannot parse.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(seriesColor) && !string.IsNullOrEmpty(dashStyle) && !string.IsNullOrEmpty(borderWidth))
                {
                    rv.Add(new ConfigureSeries(key, Color.FromArgb(int.Parse(seriesColor)),
                        (ChartDashStyle)Enum.Parse(typeof(ChartDashStyle), dashStyle), int.Parse(borderWidth)));
                }
            }
            return rv;
        }
    }

    /// <summary>
    /// 儲存動態指標參數結構
    /// </summary>
    [Serializable]
    internal class ConfigureParameter
    {
        /// <summary>
        /// Only integer values are stored, matching the int.TryParse in FromString.
        /// </summary>
        public readonly string Name;
        public readonly int Value;

        public ConfigureParameter(string name, int value)
        {
            Name = name;
            Value = value;
        }
    }

    [Serializable]
    internal class ConfigureActor
    {
        public readonly string Key;
        public readonly string TypeName;

        public ConfigureActor(string key, string typeName)
        {
            this.Key = key;
            this.TypeName = typeName;
        }
    }

    [Serializable]
    internal class ConfigureSeries
    {
        public readonly string Key;
        public readonly Color SeriesColor;
        public readonly ChartDashStyle DashStyle;
        public readonly int BorderWidth;

        public ConfigureSeries(string key, Color color, ChartDashStyle dashStyle, int width)
        {
            Key = key;
            SeriesColor = color;
            DashStyle = dashStyle;
            BorderWidth = width;
        }
    }

    /// <summary>
    /// 技術線種類 => ChartDashStyle
    /// </summary>
    internal class ChartBorderDashStyleDictionary
    {
        /// <summary>
        /// Maps label text to a dash style. The public label fields are the keys, so callers look
        /// styles up with these same strings.
        /// </summary>
        private Dictionary<string, ChartDashStyle> dic = new Dictionary<string, ChartDashStyle>();

        public readonly string Solid = "―――――――――";
        public readonly string Dash = "― — — ― — —";
        public readonly string DashDot = "―–―–―–―–―";
        public readonly string DashDotDot = "―––―––―––―";
        public readonly string Dot = "––––––––––";

        public ChartBorderDashStyleDictionary()
        {
            dic.Add(Solid, ChartDashStyle.Solid);
            dic.Add(Dash, ChartDashStyle.Dash);
            dic.Add(DashDot, ChartDashStyle.DashDot);
            dic.Add(DashDotDot, ChartDashStyle.DashDotDot);
            dic.Add(Dot, ChartDashStyle.Dot);
        }

        public bool ContainsKey(string key)
        {
            return dic.ContainsKey(key);
        }

        public bool ContainsValue(ChartDashStyle value)
        {
            return dic.ContainsValue(value);
        }

        public ChartDashStyle this[string key]
        {
            // An unknown label throws KeyNotFoundException from the underlying Dictionary.
            get { return dic[key]; }
        }

        public Dictionary<string, ChartDashStyle>.KeyCollection Keys
        {
            get { return dic.Keys; }
        }
    }

    /// <summary>
    /// 技術線寬 => int
    /// </summary>
    internal class ChartBorderWidthStyleDictionary
    {
        /// <summary>
        /// Maps label text to line widths 1 through 6.
        /// </summary>
        private Dictionary<string, int> dic = new Dictionary<string, int>();

        public readonly string Line1 = "1.▁▁▁▁▁▁▁▁▁▁";
        public readonly string Line2 = "2.▂▂▂▂▂▂▂▂▂▂";
        public readonly string Line3 = "3.▃▃▃▃▃▃▃▃▃▃";
        public readonly string Line4 = "4.▄▄▄▄▄▄▄▄▄▄▄";
        public readonly string Line5 = "5.▅▅▅▅▅▅▅▅▅▅";
        public readonly string Line6 = "6.▆▆▆▆▆▆▆▆▆▆";

        public ChartBorderWidthStyleDictionary()
        {
            dic.Add(Line1, 1);
            dic.Add(Line2, 2);
            dic.Add(Line3, 3);
            dic.Add(Line4, 4);
            dic.Add(Line5, 5);
            dic.Add(Line6, 6);
        }

        public bool ContainsKey(string key)
        {
            return dic.ContainsKey(key);
        }

        public bool ContainsValue(int value)
        {
            return dic.ContainsValue(value);
        }

        public int this[string key]
        {
            // Same lookup rule as the dash style indexer.
            get { return dic[key]; }
        }

        public Dictionary<string, int>.KeyCollection Keys
        {
            get { return dic.Keys; }
        }
    }
}
