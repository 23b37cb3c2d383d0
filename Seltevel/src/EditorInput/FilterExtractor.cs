/*
 * Internal class with only a private constructor, so no instance can be created.
 */
namespace Seltevel.EditorInput {
internal sealed class FilterExtractor {
  private FilterExtractor () {
  }
}
}
