// Stand-in for the interfaces of the maker's SoldeNia.Standard library, which no registry serves.
using System.IO;
namespace SoldeNia.Standard.Interfaces
{
    /// <summary>
    /// Marks an object whose public properties are kept as settings.
    /// </summary>
    public interface ISetting
    {
    }

    /// <summary>
    /// An object with an id (its primary key).
    /// </summary>
    public interface IId
    {
        int Id { get; set; }
    }

    /// <summary>
    /// A store of texts by key.
    /// </summary>
    public interface ICRUD
    {
        /// <summary>
        /// Reads the text stored under the key; null when there is none.
        /// </summary>
        string Read(string key);

        void Write(string key, string text);
    }

    /// <summary>
    /// A store that keeps each text in a file of its own, named by its key, in a directory.
    /// </summary>
    public class FileCRUD : ICRUD
    {
        private readonly string directory;

        public FileCRUD(string directory)
        {
            this.directory = directory;
            Directory.CreateDirectory(directory);
        }

        public string Read(string key)
        {
            var file = Path.Combine(directory, key);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public void Write(string key, string text) => File.WriteAllText(Path.Combine(directory, key), text);
    }
}
