/*
 * Picture path settings for one channel: a base directory, a directory template, a filename
 * template and an image file type. The constructor sets the defaults and hands the combined
 * template to the path service, which fills it in each time a path is asked for.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core.Enums;
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;
using System;
using System.IO;
using System.Reflection;

namespace DravaFen.Features.Stills
{
    [Obfuscation(Exclude = true)]
    public class PicturePathVM : ObservableObject, ISetting, IId
    {
        private const string DefaultFilenameTemplate = "${HH}${mm}${ss}_${fff}";
        private const ImageFileTypes DefaultFileType = ImageFileTypes.JPG;

        private readonly PathService picturePathService;

        private DirectoryInfo baseDirectory;
        private string directoryTemplate;
        private string filenameTemplate;
        private ImageFileTypes fileType;
        private RelayCommand selectDirectoryCmd;

        public ImageFileTypes FileType => fileType;

        [PrimaryKey]
        public int Id { get; set; }

        public event EventHandler<string> DirectoryTemplateChanged;

        public string DirectoryTemplate => directoryTemplate;

        public DirectoryInfo BaseDirectory => baseDirectory;

        public event EventHandler<string> FilenameTemplateChanged;

        [JsonIgnore]
        public RelayCommand SelectDirectoryCmd => selectDirectoryCmd;

        public string FilenameTemplate => filenameTemplate;

        /// <summary>
        /// Names the channel's stills with the default template, in a directory of the channel's
        /// own under the base directory, and hands that path to the picture path service.
        /// </summary>
        public PicturePathVM(PathService picturePathService, DirectoryInfo baseDirectory, int id)
        {
            this.picturePathService = picturePathService;
            this.baseDirectory = baseDirectory;
            Id = id;
            // Kept as a token, not as the number, so the parsing service fills it in rather than
            // this constructor.
            directoryTemplate = "${id}";
            filenameTemplate = DefaultFilenameTemplate;
            // Stored here, but not part of the template passed on below.
            fileType = DefaultFileType;
            // Example: with base directory D:\Stills this gives
            // D:\Stills\${id}\${HH}${mm}${ss}_${fff}, with no extension; the picture saver adds
            // .jpg. A null baseDirectory throws here.
            picturePathService.PathTemplate = Path.Combine(baseDirectory.FullName, directoryTemplate, filenameTemplate);
        }
    }
}
