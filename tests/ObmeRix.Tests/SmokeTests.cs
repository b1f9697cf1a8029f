using Xunit;
namespace ObmeRix.Tests
{
  public class SmokeTests
  {
    [Fact] public void Builds() { Assert.True(Borland.Vcl.FileCtrl.Unit.DirectoryExists("/tmp")); }
  }
}
