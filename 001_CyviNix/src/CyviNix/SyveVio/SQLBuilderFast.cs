/*
 * Emits SQL on one line: indents are ignored, and every new line becomes a single space.
 */
namespace CyviNix.SyveVio {
  public class SQLBuilderFast : SQLBuilder {
    protected override void DoAddIndent(double indent) { }

    protected override void DoEndIndent() { }

    public override void NewLine() {
      this.Space();
    }

    public SQLBuilderFast(UpdatablePersistent parent) : base(parent) {
      this._newLine = " ";
    }
  }
}
