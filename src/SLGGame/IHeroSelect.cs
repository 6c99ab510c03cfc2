/*
 * Hero picker contract: selection cap and count, a filter predicate, a sort comparison, and per-id
 * selection checks.
 */
namespace SLGGame
{
	public interface IHeroSelect
    {
        int MaxSelectNum { get; }
        void SetSelectNum(int _num);
        bool PredicateHero(HeroModule.DataHero _hero);
        int SelectSort(HeroModule.DataHero _hero1, HeroModule.DataHero _hero2);
        bool IsMaxSelectNum();
        bool CanSelectHero(int _heroId);
        bool GetSelectedItem(int _heroId);
    }
}
