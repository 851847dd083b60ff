// Namespaces of the program that files in the build import while the folders that declare them
// are not in the build yet. Each line goes when its folder comes in; the file goes with the last.
namespace DravaFen.Views { }
