// The tests (tests/Tests.csproj, assembly CyviNix.Tests) reach the inner editor's internal classes (TextDocument...).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CyviNix.Tests")]
