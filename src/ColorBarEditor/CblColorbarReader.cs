/*
 * Loads every color bar definition from one file. It opens an XML data source for the file through
 * the injected factory, lists the bar names, and loads one definition per name into an array in
 * list order. An empty name list gives an empty array.
 */
namespace ColorBarEditor
{
    public class CblColorbarReader : IColorbarReader
    {
        private readonly ColorBar.ColorBarDataSourceFactory m_factory;
        public CblColorbarReader(ColorBar.ColorBarDataSourceFactory factory)
        {
            this.m_factory = factory;
        }

        public ColorBar.ColorBarDefinition[] FromFile(string file)
        {
            var dataSource = m_factory.CreateXMLColorBarDataSource(file);

            var colorbarNames = dataSource.ListColorBarNames();
            var arrayOfColorbars = new ColorBar.ColorBarDefinition[colorbarNames.Count];
            for (int i = 0; i < colorbarNames.Count; i++)
            {
                arrayOfColorbars[i] = dataSource.LoadColorBarDefinition((string) colorbarNames[i]);
            }
            return arrayOfColorbars;

        }
    }
}
