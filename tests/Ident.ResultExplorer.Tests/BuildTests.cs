namespace Ident.ResultExplorer.Tests
{
    using Xunit;

    public class BuildTests
    {
        [Fact]
        public void ModuleAssemblyLoads()
        {
            Assert.Equal("Ident.ResultExplorer", System.Reflection.Assembly.Load("Ident.ResultExplorer").GetName().Name);
        }
    }
}
