/*
 * Carries a data source's caption, field count and box position and size between server and
 * client. The two-argument constructor takes caption and field count from the DataSource, copies
 * the geometry from a previously stored DTO through UpdateDto, and keeps the DataSource reference,
 * which is left out of JSON.
 */
using Newtonsoft.Json;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class DataSourceLayoutDto
    {
        public string Caption;

        public int? FieldCount;
        public int? X;
        public int? Y;
        public int? Width;
        public int? Height;

        [JsonIgnore]
        public DataSource dataSource;

        public DataSourceLayoutDto()
        {
        }

        public DataSourceLayoutDto(DataSource ds)
        {
            if (ds == null)
                return;
            // The caption falls back from Caption to Alias to the name used in the query, taking
            // the first that is not null.
            Caption = ds.Caption ?? ds.Alias ?? ds.NameInQuery;
            FieldCount = ds.Metadata.Fields.Count;
        }

        public DataSourceLayoutDto(DataSource ds, DataSourceLayoutDto dto)
            : this(ds)
        {
            UpdateDto(dto);
            dataSource = ds;
        }

        public void UpdateDto(DataSourceLayoutDto dto)
        {
            if (dto == null)
                return;
            X = dto.X;
            Y = dto.Y;
            Width = dto.Width;
            // A changed field count resets Height to 0 instead of reusing the stored height; for
            // example, a stored FieldCount of 5 against a current 7 gives Height 0. If FieldCount
            // has no value, as after a null DataSource, the stored height is copied.
            if (FieldCount.HasValue && FieldCount != dto.FieldCount)
                Height = 0;
            else
                Height = dto.Height;
        }

    }

}
