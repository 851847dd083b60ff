// Namespaces of the program that files in the build import while the folders that declare them
// are not in the build yet. Each line goes when its folder comes in; the file goes with the last.
namespace DravaFen.Features.Cloud { }
namespace DravaFen.Features.Input { }
namespace DravaFen.Views { }
namespace DravaFen.Features.LocalAPI { }
namespace DravaFen.Features.Identity { }
namespace DravaFen.Features.ClientIO { }
