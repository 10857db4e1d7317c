/*
 * Checks the mapping model and its view model: saved mappings read back the same, missing or
 * foreign files read as null, repository changes reach LinkList, file names must be Excel
 * workbooks, and only some arguments delete links.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Velrorix.Mapping.Model;
using Velrorix.Mapping.ViewModel;
using Xunit;

public class MappingTests
{
    [Fact]
    public void SavedMappingReadsBackTheSame()
    {
        LinkRepository saved = new LinkRepository();
        saved.TargetWorkbook = "Target.xlsx";
        saved.AddLink(new Link("[Source.xlsx]Sheet1!$A$1:$B$2", "[Target.xlsx]Sheet1!$C$3:$D$4"));
        // Marked transposed, so the round trip must keep IsTransposed as well as the two
        // addresses.
        saved.AddLink(new Link("[Source.xlsx]Sheet1!$A$5:$C$5", "[Target.xlsx]Sheet2!$B$1:$B$3", true));
        string path = Path.GetTempFileName();
        try
        {
            new MappingFileWriter().Save(path, saved);
            object read = new LinkRepository();
            new MappingFileReader().Read(path, ref read);

            LinkRepository repository = Assert.IsType<LinkRepository>(read);
            Assert.Equal(saved.TargetWorkbook, repository.TargetWorkbook);
            // Link does not override Equals, so both lists are projected to
            // Source|Target|IsTransposed strings before they are compared.
            Assert.Equal(Describe(saved.Links), Describe(repository.Links));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void MissingOrForeignFileReadsAsNull()
    {
        string path = Path.GetTempFileName();
        try
        {
            // Both make XmlSerializer throw InvalidOperationException: the first is well-formed
            // XML under the wrong root element, the second is not XML at all.
            foreach (string content in new[] { "<Workbook />", "not xml" })
            {
                File.WriteAllText(path, content);
                // Starts non-null, so the null assert proves Read overwrote it.
                object read = new LinkRepository();
                new MappingFileReader().Read(path, ref read);
                Assert.Null(read);
            }
        }
        finally
        {
            File.Delete(path);
        }
        // The file is deleted by now, so Read takes its File.Exists branch and gives null without
        // opening anything.
        object missing = new LinkRepository();
        new MappingFileReader().Read(path, ref missing);
        Assert.Null(missing);
    }

    [Fact]
    public void LinkAddedToTheRepositoryShowsInLinkList()
    {
        MapWindowViewModel viewModel = new MapWindowViewModel();
        List<string> changed = new List<string>();
        viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
        Link link = new Link("[S.xlsx]Sheet1!$A$1", "[T.xlsx]Sheet1!$B$2");

        viewModel.Repository.AddLink(link);

        Assert.Equal(new[] { link }, viewModel.LinkList);
        // Adding through the repository, not the view model, must still raise the LinkList change
        // for bound views.
        Assert.Contains("LinkList", changed);
        Assert.Equal("[S.xlsx]Sheet1!$A$1 -> [T.xlsx]Sheet1!$B$2", link.ToString());
    }

    [Fact]
    public void FileNamesMustBeExcelWorkbooks()
    {
        MapWindowViewModel viewModel = new MapWindowViewModel();
        // Before any name is set, the indexer reports no error for SourceFileName.
        Assert.Null(viewModel["SourceFileName"]);

        // The extension check ignores case: .xls and .xlsx pass with any mix of capitals.
        foreach (string name in new[] { "a.xls", "a.XLS", "a.xlsx", "a.XlSx" })
        {
            viewModel.SourceFileName = name;
            viewModel.TargetFileName = name;
            Assert.Null(viewModel["SourceFileName"]);
            Assert.Null(viewModel["TargetFileName"]);
        }

        viewModel.SourceFileName = "a.xlsm";
        viewModel.TargetFileName = "a.csv";
        // .xlsm and .csv are both refused, with a message that names .xlsx.
        Assert.Contains(".xlsx", viewModel["SourceFileName"]);
        Assert.Contains(".xlsx", viewModel["TargetFileName"]);
    }

    [Fact]
    public void DeleteLinksRemovesOnlyGivenSelectedLinks()
    {
        MapWindowViewModel viewModel = new MapWindowViewModel();
        Link kept = new Link("A1", "B1");
        Link removed = new Link("A2", "B2");
        viewModel.Repository.AddLink(kept);
        viewModel.Repository.AddLink(removed);

        // A plain List and null both leave the links alone; only the ObservableCollection below
        // removes one.
        viewModel.CmdDeleteLinks.Execute(new List<object> { kept });
        viewModel.CmdDeleteLinks.Execute(null);
        Assert.Equal(2, viewModel.Repository.Links.Count);

        viewModel.CmdDeleteLinks.Execute(new ObservableCollection<object> { removed });
        Assert.Equal(new[] { kept }, viewModel.Repository.Links);
    }

    private static IEnumerable<string> Describe(IEnumerable<Link> links)
    {
        return links.Select(link => link.Source + "|" + link.Target + "|" + link.IsTransposed).ToList();
    }
}
