// HowDoIStore.buyGoods (EndGameDialog) has GameDataManager.buyGoods's shape and job: one class.
global using HowDoIStore = Shop.GameDataManager;
