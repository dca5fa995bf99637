using System.Collections.Generic;

namespace YES.Data
{
    /// <summary>The reference lists the quote server keeps by name, e.g. "G.TW": the stock categories, one "id,name,kind,…,symbols" line each.</summary>
    public static class Information
    {
        public static InformationCollection Collection { get; } = new InformationCollection();

        public class InformationCollection
        {
            public List<string> this[string name] => Stubs.QuoteServer.Information(name);
        }
    }

    /// <summary>A text with data attached.</summary>
    public class ComplexString
    {
        readonly string text;
        readonly object[] data;

        public ComplexString(string text, object[] data)
        {
            this.text = text;
            this.data = data;
        }

        public object this[int index] => data[index];

        public override string ToString() => text;
    }
}
