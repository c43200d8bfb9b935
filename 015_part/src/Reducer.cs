/// <summary>
/// Maps a node, with a Context, to a resulting node.
/// </summary>
internal delegate Node Reducer(Node node, Context context);
