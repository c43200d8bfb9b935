using System.IO;
using Xunit;

namespace CyviNix.Tests
{
    public class FormDesignerConverterTests
    {
        const string Program = "FormDesignerConverter.Program, FormDesignerConverter";

        static string NewFolder()
        {
            // A random folder per test, so runs never share files.
            string dir = Path.Combine(Path.GetTempPath(), "fdc-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ConvertsCSharpAndVBDesignerFilesInAFolder()
        {
            string dir = NewFolder();
            string cs = Path.Combine(dir, "Form1.Designer.cs");
            string vb = Path.Combine(dir, "sub", "Form2.Designer.vb");
            Directory.CreateDirectory(Path.GetDirectoryName(vb));
            File.WriteAllText(cs, "partial class Form1 {\n"
                + "  private CyviNix.SyveVio.QueryBuilder queryBuilder1;\n"
                + "  void InitializeComponent() {\n"
                + "    this.queryBuilder1.FlatBorders = true;\n"
                + "    this.queryBuilder1.SleepModeText = \"zz\";\n"
                + "    this.queryBuilder1.SnapSize = new System.Drawing.Size(8, 8);\n"
                + "    this.queryBuilder1.MetadataTreeOptions.GroupingType = CyviNix.SyveVio.ObjectsGroupingType.DatabaseSchema;\n"
                + "  }\n}\n");
            File.WriteAllText(vb, "Partial Class Form2\n"
                + "    Friend WithEvents qb As CyviNix.SyveVio.QueryBuilder\n"
                + "    Private Sub InitializeComponent()\n"
                + "        Me.qb.CriteriaListOptions.CriteriaListVisible = False\n"
                + "        Me.qb.UseCustomExpressionBuilder = CyviNix.SyveVio.CustomExpressionBuilderColumns.Both\n"
                + "    End Sub\nEnd Class\n");

            // Given a folder, the program also converts files in its subfolders
            // (sub/Form2.Designer.vb).
            ProgramRunner.Run(Program, dir);

            string csText = File.ReadAllText(cs);
            Assert.Contains("this.queryBuilder1.VisualOptions.FlatBorders = true;", csText);
            // SleepModeText is dropped with no replacement.
            Assert.DoesNotContain("SleepModeText", csText);
            // Size(8, 8) becomes the single value GridSize = 8.
            Assert.Contains("this.queryBuilder1.DesignPaneOptions.GridSize = 8;", csText);
            // ObjectsGroupingType.DatabaseSchema maps to two flags, GroupByDatabases and
            // GroupBySchemas.
            Assert.Contains("this.queryBuilder1.MetadataStructureOptions.GroupByDatabases = true;", csText);
            Assert.Contains("this.queryBuilder1.MetadataStructureOptions.GroupBySchemas = true;", csText);
            string vbText = File.ReadAllText(vb);
            // CriteriaListVisible maps to QueryColumnsPaneVisible.
            Assert.Contains("Me.qb.PanesConfigurationOptions.QueryColumnsPaneVisible = False", vbText);
            // Both maps to ExpressionColumn Or ConditionColumns, written as a VB CType cast.
            Assert.Contains("Me.qb.QueryColumnListOptions.UseCustomExpressionBuilder = CType((CyviNix.SyveVio.AffectedColumns.ExpressionColumn Or CyviNix.SyveVio.AffectedColumns.ConditionColumns), CyviNix.SyveVio.AffectedColumns)", vbText);
            // Each changed file keeps its old text in a .bak beside it.
            Assert.True(File.Exists(cs + ".bak") && File.Exists(vb + ".bak"));
        }

        [Fact]
        public void LeavesAFormWithoutAQueryBuilderAlone()
        {
            string file = Path.Combine(NewFolder(), "Other.Designer.cs");
            // This uses the same property name as a QueryBuilder setting, but on a Button, so
            // nothing may change.
            string text = "partial class Other {\n  private System.Windows.Forms.Button button1;\n  void Init() { this.button1.FlatBorders = true; }\n}\n";
            File.WriteAllText(file, text);

            // Here the program is given a single file instead of a folder.
            string output = ProgramRunner.Run(Program, file);

            Assert.Equal(text, File.ReadAllText(file));
            Assert.False(File.Exists(file + ".bak"));
            Assert.Contains("There are no .designer.cs or .designer.vb files to be changed", output);
        }
    }
}
