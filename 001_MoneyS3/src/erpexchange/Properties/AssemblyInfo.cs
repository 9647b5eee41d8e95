// The tests in tests/MoneyS3.Tests drive the program's own (internal) classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MoneyS3.Tests")]
